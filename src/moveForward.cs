/*
 * While playerControl.isMagnet is set, pulls this object toward player within 25 units in GamePlay
 * or 15 in Beach.
 */
using UnityEngine;

public class moveForward : MonoBehaviour {

	public Transform player;
	public float speed;
	int Level_ID;
	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName.Equals ("GamePlay")) {
			Level_ID=1;
		} else if (Application.loadedLevelName.Equals ("Beach")) {
			Level_ID=2;
		}

	}
	
	// Update is called once per frame
	void Update () {
		if (playerControl.isMagnet && player) {
						float dist = Vector3.Distance (player.position, transform.position);

						if (Level_ID == 1) {
								if (dist < 25) {
										transform.position = Vector3.MoveTowards (transform.position, player.position, speed * Time.deltaTime);
								}
						} else if (Level_ID == 2) {
								if (dist < 15) {
										transform.position = Vector3.MoveTowards (transform.position, player.position, speed * Time.deltaTime);
				}
			}
			// This check runs in any scene, so elsewhere the object never moves but still hides
			// once within 2 units.
			if (dist < 2) {
					gameObject.SetActive (false);
			}
		}
	}
}
