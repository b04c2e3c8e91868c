/*
 * Steers this object from horizontal input in the editor or device tilt elsewhere, and drives the
 * chosen character's Animator. FixedUpdate reads the input, records a left or right request and
 * shifts the object sideways within a range set by the scene. Update turns those requests into
 * Animator states and rolls the object toward plus or minus 60 degrees.
 */
using UnityEngine;

public class TiltControl : MonoBehaviour
{
	Vector3 dir, dir1;
	float steer;
	public Transform Parent;
	public Transform cam1;

	bool playRight = false, playLeft = false;
	public Transform targetRight, targetLeft, player;
	Animator anim;
	bool moveRight, moveLeft;
	AudioSource audio;
	public AudioClip dethSound;
	bool playOnceaudio=true;
	float timer;

	int Level_ID ;
	public static bool playIdle;

	/// <summary>
	/// Player values 1, 2 and 3 pick boy, male and female. Any other value uses defaultPlayer.
	/// </summary>
	public Transform boy, male , female, defaultPlayer;

	void Start()
	{
		playOnceaudio = true;
		if(PlayerPrefs.GetInt("Player")==1)
		{
			player = boy;
		}
		else if(PlayerPrefs.GetInt("Player")==2)
		{
			player = male;
		}
		else if(PlayerPrefs.GetInt("Player")==3)
		{
			player = female;
		}
		else
		{
			player = defaultPlayer;
		}
		audio = GetComponent<AudioSource>();
		anim = player.GetComponent<Animator>();
		// Scenes other than GamePlay and Beach leave Level_ID at 0, so FixedUpdate moves nothing
		// and levelfail sets no flag.
		if (Application.loadedLevelName.Equals ("GamePlay")) {
			Level_ID=1;
		} else if (Application.loadedLevelName.Equals ("Beach")) {
			Level_ID=2;
		}

		playIdle= true;
		
	}
	
	
	
	// Update is called once per frame
	void Update()
	{

		if (playerControl.isGameStart && !SimpleGUI.IsPause && !GUIBeach.IsPause) {
			// State 2 answers playRight, 1 playLeft, 0 idle and 3 jump. Each one-shot request is
			// cleared once applied, while jump is re-set each frame.
			if (playRight && !playerControl.isJump && !hoMove.isClear) {
				anim.SetInteger("state", 2);
				playRight = false;
			}
			else if (playLeft && !playerControl.isJump && !hoMove.isClear) {
				anim.SetInteger("state", 1);
				playLeft = false;
			} else if (playIdle && !playerControl.isJump && !hoMove.isClear) {
				anim.SetInteger("state", 0);
				playIdle = false;
			}

			else if (playerControl.isJump && !playRight && !playLeft) {
				anim.SetInteger ("state", 3);
			}

			// Steer within plus or minus 0.07 counts as centred: with steer at 0.05, the roll
			// eases back to 0 and idle is requested.
			if (steer > 0.07f) {
				transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, Mathf.LerpAngle (transform.localEulerAngles.z, 60, 5 * Time.deltaTime));
			} else if (steer < -0.07f) {
				transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, Mathf.LerpAngle (transform.localEulerAngles.z, -60, 5 * Time.deltaTime));
			} else {
				playIdle=true;
				transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, Mathf.LerpAngle (transform.localEulerAngles.z, 0, Time.deltaTime * 6));
			}

		}
	}
	
	void FixedUpdate()
	{
		if (playerControl.isGameStart) {
						if (Application.isEditor) {
								steer = Input.GetAxis ("Horizontal");
								dir = Vector3.zero;
								dir.x = Input.GetAxis ("Horizontal");
						} else {
								dir = Vector3.zero;
								dir.x = Input.acceleration.x;
								steer = Input.acceleration.x;
						}

			if(playerControl.isJump)
			{
				playRight = false;
				playLeft = false;
			}
			else if(!playerControl.isJump)
			{
				// Negative input requests the right state and positive input the left one. Zero
				// keeps the last request.
				if(dir.x < 0f)
				{
					playRight = true;
					playLeft = false;
				}
				else if(dir.x > 0f)
				{
					playLeft = true;
					playRight = false;
				}
			}

						if (dir.sqrMagnitude > 1)
								dir.Normalize ();
						dir *= Time.deltaTime;
				if (Level_ID == 1) {
					if (!SimpleGUI.IsPause) {

						// Inside plus or minus 2.6 the object moves freely, but at or past an edge
						// only inward input applies. Each step moves dir.x times deltaTime times
						// 35, so a tilt of 0.5 at 0.02 s moves 0.35 units.
						if ((transform.localPosition.x <= 2.6f) && transform.localPosition.x > -2.6f) {
								transform.localPosition += new Vector3 (dir.x * 35, 0, 0);
						} else if (transform.localPosition.x <= -2.6f) {
								if (dir.x > 0)
										transform.localPosition += new Vector3 (dir.x * 35, 0, 0);
						} else if (transform.localPosition.x > 2.6f && dir.x < 0) {
								transform.localPosition += new Vector3 (dir.x * 35, 0, 0);
						}
					}
				} else if (Level_ID == 2) {
					if(!GUIBeach.IsPause)

						if ((transform.localPosition.x <= 1f) && transform.localPosition.x > -1f) {
								transform.localPosition += new Vector3 (dir.x * 35, 0, 0);
						} else if (transform.localPosition.x <= -1f) {
								if (dir.x > 0)
										transform.localPosition += new Vector3 (dir.x * 35, 0, 0);
						} else if (transform.localPosition.x > 1f && dir.x < 0) {
								transform.localPosition += new Vector3 (dir.x * 35, 0, 0);
						}
				}
				}
	}



private void levelfail()
	{
		if (Level_ID == 1) {
			SimpleGUI.isGameOver = true;
				} else if (Level_ID == 2) {
			GUIBeach.GameOver = true;
				}
	}
}
