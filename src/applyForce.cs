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
		/// After a Player hit this pushes along world z every physics step. One reset is queued at a
		/// time, and it ends the push two seconds after the hit.
		/// </summary>
		void FixedUpdate ()
		{
		if (isHit) {
						rb.AddForce (0, 0, thrust, ForceMode.Force);
			if(!IsInvoking("boolFalse"))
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
