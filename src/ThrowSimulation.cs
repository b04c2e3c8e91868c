using UnityEngine;
using System.Collections;

public class ThrowSimulation : MonoBehaviour
{
	public Transform Target;

	public Transform Projectile;
	Transform myTransform;
	public float firingAngle = 45.0f;
	public float gravity = 9.8f;
	AudioSource audio;
	public AudioClip deathSound;
	public GameObject splashEffect;

	void Awake()
	{
		myTransform = transform;
	}

	// Use this for initialization
	void Start()
	{
		audio = GetComponent<AudioSource> ();
		splashEffect.SetActive (false);
		StartCoroutine(SimulateProjectile());
	}
	void playSound()
	{
		splashEffect.SetActive (true);
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			audio.PlayOneShot (deathSound);
				}
		}
	/// <summary>
	/// Flies the projectile on a ballistic arc to Target. The range formula R = v²·sin 2θ / g is
	/// solved for v², which is then square-rooted. With a distance of 9.8, 45° and g 9.8, v is
	/// about 3.13, Vx about 2.21 and the flight about 4.43 s. At 0° or 90° the sine is zero and the
	/// speed becomes infinite.
	/// </summary>
	IEnumerator SimulateProjectile()
	{
		// The splash and sound play 2.15 s after launch, and only on a cleared level.
		if (hoMove.isClear) {
			Invoke("playSound",2.15f);
		}
		// Move projectile to the position of throwing object + add some offset if needed.
		Projectile.position = myTransform.position + new Vector3(0, 0.0f, 0);
		
		// Calculate distance to target
		float target_Distance = Vector3.Distance(Projectile.position, Target.position);
		
		// Calculate the velocity needed to throw the object to the target at specified angle.
		float projectile_Velocity = target_Distance / (Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad) / gravity);
		
		// Extract the X  Y componenent of the velocity
		float Vx = Mathf.Sqrt(projectile_Velocity) * Mathf.Cos(firingAngle * Mathf.Deg2Rad);
		float Vy = Mathf.Sqrt(projectile_Velocity) * Mathf.Sin(firingAngle * Mathf.Deg2Rad);
		
		// Calculate flight time.
		float flightDuration = target_Distance / Vx;
		// Rotate projectile to face the target.
		Projectile.rotation = Quaternion.LookRotation(Target.position - Projectile.position);
		
		float elapse_time = 0;
		
		while (elapse_time < flightDuration)
		{
			// Translate is local, so after LookRotation the z axis points at the target and y is
			// the arc's height.
			Projectile.Translate(0,(Vy - (gravity * elapse_time)) * Time.deltaTime, Vx * Time.deltaTime);
			
			elapse_time += Time.deltaTime;
			
			yield return null;
		}
	}
	
}
