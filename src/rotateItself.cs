/*
 * Spins its object about its local up axis every frame: 70 degrees per second in the Shop scene,
 * 200 for MagnetBlueRed, and 350 otherwise.
 */
using UnityEngine;

public class rotateItself : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
        if (Application.loadedLevelName.Equals("Shop"))
        {
            transform.Rotate(Vector3.up * 70 * Time.deltaTime, Space.Self);
        }
        else if (transform.gameObject.name == "MagnetBlueRed")
        {
            transform.Rotate(Vector3.up * 200 * Time.deltaTime, Space.Self);
        }
        else
        {
            transform.Rotate(Vector3.up * 350 * Time.deltaTime, Space.Self);
        }
	}
}
