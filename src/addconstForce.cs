/*
 * Pushes its Rigidbody along the main camera's forward direction by thrust on every physics step.
 */
using UnityEngine;

public class addconstForce : MonoBehaviour
{
		public float thrust;
		
		public Rigidbody rb;
		// Use this for initialization
		void Start ()
	    {
				rb = GetComponent<Rigidbody> ();
		}
		
		void FixedUpdate ()
		{
				rb.AddForce (Camera.main.transform.forward * thrust);
		}
}
