using UnityEngine;

public class lookAt : MonoBehaviour {

    public Transform player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Faces the player every frame, so `player` must be assigned.
		transform.LookAt (player.position);
	}
}
