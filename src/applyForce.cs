using UnityEngine;

public class applyForce : MonoBehaviour
{

		public float thrust;
		
		public Rigidbody rb;
	bool isHit = false;
		// Use this for initialization
		void Start ()
		{
		isHit = false;
				rb = GetComponent<Rigidbody> ();
		}
		
		/// <summary>
		/// After a Player hit this pushes along world z every physics step. The first queued reset
		/// ends the push about two seconds after the hit.
		/// </summary>
		void FixedUpdate ()
		{
		if (isHit) {
						rb.AddForce (0, 0, thrust, ForceMode.Force);
			Invoke("boolFalse",2f);
				}
		}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Player"){
			isHit=true;
		}
	}

	void boolFalse(){
		isHit = false;
	}
}
