/*
 * Runs the player during a level: an intro camera phase that ends on a skip call or a timer,
 * pickups and hurdles reported by collision and trigger callbacks, and power-up bars that drain
 * every frame. Collisions set the isMagnet, isBall, isBoost and isShield flags and change the
 * speed of the parent's hoMove component. Update drains the matching bar by 0.015 per frame and
 * brings back normal speed and effects when a bar empties. Three unshielded hurdle hits, or
 * reaching water, raise game-over or level-clear flags on SimpleGUI or GUIBeach, picked by
 * Level_ID from the scene name. Coins are written straight to the TotalCoins preference, and the
 * coin labels read that preference.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class playerControl : MonoBehaviour {

    private AudioSource audio;
    public AudioClip coinSound;
    public AudioClip bucketSound;
    public AudioClip BoostSound;
    public AudioClip ballpickupSound;
    public AudioClip boatSound;

    public AudioClip magnetSound;
    public AudioClip hitSound;

    public Text coinText1;
    public Text coinText2;
    /// <summary>
    /// Starts from the saved TotalCoins value, so each coin pickup writes a running all-time total
    /// rather than a per-run count.
    /// </summary>
    int coinCounter;
    /// <summary>
    /// Counts hurdle hits taken without a shield in this run; 1, 2 and 3 hide one, two and all
    /// three life icons in Update.
    /// </summary>
    int healthCounter;

    public GameObject splashEffect;

    public GameObject duck;
    public GameObject boostEffect;
    public GameObject startPanel;
    public GameObject coinEffect;

    public GameObject ballEffect;

    public Transform player;

    public GameObject skip;
    /// <summary>
    /// Character model chosen in Start from the Player preference; its Animator and its geo/
    /// renderers are used.
    /// </summary>
    Transform child;

    float speed;
    public static bool isGameStart;

    public static bool isMagnet;

    public Image BoostBar;
    public Image MagnetBar;
    public Image ballBar;

    public Image BoostBar2;
    public Image MagnetBar2;
    public Image ballBar2;


    Animator anim;

    public GameObject magEffectObj;
    public GameObject BallEffectObj;
    public GameObject BoostEffectObj;

    public GameObject SetOne;
    public GameObject SetTwo;
    public GameObject SetThree;

    public GameObject drops;
    public GameObject shieldEffect;

    /// <summary>
    /// isBoost and isBall gate the bar draining in Update; isShield decides whether a hurdle costs
    /// a life.
    /// </summary>
    bool isBoost, isBall, isShield, isSlowDown,isskipped;

    public GameObject left;
    public GameObject center;
    public GameObject right;

    public GameObject left2;
    public GameObject center2;
    public GameObject right2;

	/// <summary>
	/// Blocks further unshielded hurdle hits until animOff runs 1.7 s after a hit, so one crash
	/// counts once even if several contacts arrive.
	/// </summary>
	private bool doOnce;

    public static bool isTunnelStart;
    public static bool isJump;

	int Level_ID; // 1 - GamePlay level , 2 - beach level

    public Transform boy;
    public Transform male;
    public Transform female;
    public Transform defaultPlayer;

    public Transform mainCam;

    public GameObject snowEffect;
    public GameObject raineffect;
    public GameObject fireimage;

    int levelNumbr;

    public GameObject backcam;
    public GameObject maincam;

    /// <summary>
    /// Seconds left of the intro camera; Update calls stopcam1 when it reaches zero, unless the
    /// player already skipped.
    /// </summary>
    public float targetTime;


    void Start () {
        fireimage.SetActive(false);
        isskipped = false;
        // The scene's build index picks the intro length; any other index keeps the Inspector
        // value of targetTime.
        if (Application.loadedLevel == 5) {
            targetTime = 6.7f;
        } else if (Application.loadedLevel == 3) {
            targetTime = 23.8f;

        }
        // Intro state: the skip button and back camera are shown, and the gameplay camera and
        // start panel stay hidden until stopcam or stopcam1 runs.
        skip.SetActive (true);
        maincam.SetActive (false);
        startPanel.SetActive (false);
        backcam.SetActive (true);

        levelNumbr = PlayerPrefs.GetInt ("EnvNumber");

       // Player preference 1, 2 or 3 selects a model; any other value, including a missing key
       // (read as 0), falls back to defaultPlayer.
       if (PlayerPrefs.GetInt ("Player") == 1) {
			child = boy;
		} else if(PlayerPrefs.GetInt ("Player") == 2) {
			child = male;
		}else if(PlayerPrefs.GetInt ("Player") == 3) {
			child = female;
		} else {
			child = defaultPlayer;
		}

        duck = GameObject.FindGameObjectWithTag ("duck");
		doOnce = true;

        healthCounter = 0;
        isMagnet = false;

        isGameStart = false;
        // The other level scene's flags outlive it, and Update and TiltControl read both scenes'.
        SimpleGUI.IsPause = SimpleGUI.isGameOver = SimpleGUI.isLevelclear = GUIBeach.IsPause = false;

        audio = GetComponent<AudioSource>();
        anim = child.GetComponent<Animator> ();

        // With int bounds Random.Range excludes the upper bound, so x is 0, 1 or 2, one value per
        // obstacle set; EnvNumber 1 always uses SetOne.
        int x = Random.Range (0, 3);

        if (levelNumbr == 1) {
            SetOne.SetActive (true);
		} else if (levelNumbr != 1) {
            if (x == 0) {
                SetOne.SetActive (true);
            } else if (x == 1) {
                SetTwo.SetActive (true);
            } else if (x == 2) {
                SetThree.SetActive (true);
            }
		}

		// Level_ID stays 0 in scenes other than GamePlay and Beach, so branches keyed on it fall
		// to their else case or do nothing.
		if (Application.loadedLevelName.Equals ("GamePlay")) {
			Level_ID = 1;
		} else if(Application.loadedLevelName.Equals ("Beach")) {
			Level_ID = 2;
		}

        isJump = false;

        coinCounter = PlayerPrefs.GetInt ("TotalCoins");
	}

	/// <summary>
	/// Ends the intro early: switches to the gameplay camera, shows the start panel and starts the
	/// run 4.683 s later through startANim; setting isskipped stops Update from ending the intro a
	/// second time.
	/// </summary>
	public void stopcam () {
		backcam.SetActive (false);
		startPanel.SetActive (true);
		maincam.SetActive (true);
        skip.SetActive(false);
        isskipped = true;
		Invoke ("startANim", 4.683f);
	}

    /// <summary>
    /// Same camera switch as stopcam, called by Update when targetTime runs out; Update sets
    /// isskipped itself straight after the call.
    /// </summary>
    public void stopcam1()
    {
        backcam.SetActive(false);
        startPanel.SetActive(true);
        maincam.SetActive(true);
        skip.SetActive(false);
        Invoke("startANim", 4.683f);

    }

	void startANim () {
		isGameStart = true;
		startPanel.SetActive (false);
        // Movement is left to the parent's hoMove component, which stays disabled until this
        // point.
        transform.parent.GetComponent<hoMove>().enabled = true;
    }
	
	void Update () {

        print("Level ID" + Level_ID);
        print("Is Level clear" + GUIBeach.isLevelclear);

        // targetTime keeps falling after the intro ends; isskipped limits the switch to one call.
        targetTime -= Time.deltaTime;
        if (targetTime <= 0.0f && !isskipped)
        {
            stopcam1();
            isskipped = true;
        }
		
		// All gameplay updates stop while SimpleGUI reports pause, game over or level clear, or
		// while GUIBeach reports pause.
		if(!SimpleGUI.IsPause && !SimpleGUI.isGameOver && !SimpleGUI.isLevelclear && !GUIBeach.IsPause){

			coinText1.text = "" + PlayerPrefs.GetInt ("TotalCoins").ToString ();
			coinText2.text = "" + PlayerPrefs.GetInt ("TotalCoins").ToString ();

			// At 0.015 per frame a full bar empties in about 67 frames, so a power-up's length
			// depends on frame rate; on empty the bar is refilled to 1 for the next pickup and the
			// effect is switched off.
			if (isMagnet){
                if(MagnetBar.fillAmount > 0){
				MagnetBar.fillAmount -= 0.015f;
                } else {
				magEffectObj.SetActive(false);
                MagnetBar.fillAmount = 1f;
				isMagnet = false;
                }
			} 

			if(isBall) {
                if(ballBar.fillAmount > 0){
				ballBar.fillAmount -= 0.015f;
                } else {
				BallEffectObj.SetActive(false);
				ballEffect.SetActive(false);
                ballBar.fillAmount = 1f;
				isBall = false;
                }
			}

			// Icons are hidden cumulatively from the right, so a later hit never shows an icon
			// again.
			if (healthCounter == 1) {
				right.SetActive(false);
				right2.SetActive(false);
			} else if (healthCounter == 2) {
                right.SetActive(false);
                center.SetActive(false);

                right2.SetActive(false);
                center2.SetActive(false);

			} else if (healthCounter == 3) {
                right.SetActive(false);
                center.SetActive(false);
                left.SetActive(false);

                right2.SetActive(false);
                center2.SetActive(false);
                left2.SetActive(false);

                // late raises game over 2 s later; this branch runs on every unpaused frame until
                // a game-over flag stops Update, so several late calls can be queued.
                Invoke ("late",2.0f);
			}

            if (isBoost)
            {
                if (BoostBar.fillAmount > 0){
                    BoostBar.fillAmount -= 0.015f;
                } else {
                    BoostBar.fillAmount = 1f;
                    BoostEffectObj.SetActive(false);
                    if (Level_ID == 1) {
					// Normal GamePlay speed is 45 below EnvNumber 15 and 50 from 15 up, and 15
					// elsewhere; slowDowndOff and effectOff use the same rule.
					if (PlayerPrefs.GetInt ("EnvNumber") < 15) {
						speed = 45;
					} else {
						speed = 50;
					}
                    } else {
                    speed = 15f;
                    }
                player.transform.parent.GetComponent<hoMove>().ChangeSpeed(speed);
                boostEffect.SetActive(false);
                isBoost = false;
                }
            }
		}
        

	}

	/// <summary>
	/// Raises game over on the GUI that matches Level_ID and clears the other GUI's flag.
	/// </summary>
	void late () {
        if (Level_ID == 1) {
            SimpleGUI.isGameOver = true;
            GUIBeach.GameOver = false;
        } else if (Level_ID == 2) {
            GUIBeach.GameOver = true;
            SimpleGUI.isGameOver = false;
        }
	}

	/// <summary>
	/// Ends a hurdle hit 1.7 s after OnCollisionEnter: resumes movement, hides the struck hurdle,
	/// sets TiltControl.playIdle and re-arms doOnce.
	/// </summary>
	void animOff () {
        player.transform.parent.GetComponent<hoMove>().Resume();
        hitHurdle.SetActive(false);
        isJump = false;
        TiltControl.playIdle = true;
		doOnce = true;
		duck.SetActive (true);
	}

	public void pause () {
		player.transform.parent.GetComponent<hoMove>().Pause();
	}

    GameObject hitHurdle;

    void OnCollisionEnter(Collision col)
    {
        
        if (col.gameObject.tag == "hurdle"){
            if (!isShield){
            // An unshielded hit costs one life and pauses movement, and isJump stays set until
            // animOff; ~FreezeAll leaves none of the freeze bits set, so the struck hurdle can
            // move and rotate under physics.
            if (doOnce) {
                healthCounter++;
                    duck.SetActive(false);
                hitHurdle = col.transform.gameObject;
                hitHurdle.GetComponent<Rigidbody>().constraints = ~RigidbodyConstraints.FreezeAll;
                player.transform.parent.GetComponent<hoMove>().Pause();
                isJump = true;
                    // Sounds play only when the SoundOn preference is exactly the string True.
                    if (PlayerPrefs.GetString("SoundOn") == "True") {
                        audio.PlayOneShot(hitSound);
                    }
                Invoke("animOff", 1.7f);
                doOnce = false;
                }
            } else if (isShield) {
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    audio.PlayOneShot(hitSound);
                }
                if (Application.loadedLevelName.Equals("Beach"))
                {
                    mainCam.GetComponent<cameraShake>().shakeDuration = 0.35f;
                }
                shieldEffect.SetActive(false);
                hitHurdle = col.transform.gameObject;
                hitHurdle.GetComponent<Rigidbody>().constraints = ~RigidbodyConstraints.FreezeAll;
            }
        }

        // Ball is matched by object name, while hurdles, shields and tunnel markers are matched by
        // tag.
        if (col.gameObject.name == "Ball")
        {
            isBall = true;
            ballEffect.SetActive(true);
            BallEffectObj.SetActive(true);
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                audio.PlayOneShot(ballpickupSound);
            }
		}
       
        
        // Inside tunnels the weather is hidden, snow for environments 6, 11 and 14 and rain for 3,
        // 8 and 13, and TunnelEnd shows it again.
        if (col.gameObject.tag == "TunnelStart"){
            isTunnelStart = true;
			if (levelNumbr == 6 || levelNumbr == 11 || levelNumbr == 14) {
				snowEffect.SetActive (false);
			} else if(levelNumbr == 3 || levelNumbr == 8 || levelNumbr == 13) {
				raineffect.SetActive (false);
			}
        }

        if (col.gameObject.tag == "TunnelEnd"){
            isTunnelStart = false;
			if (levelNumbr == 6 || levelNumbr == 11 || levelNumbr == 14) {
				snowEffect.SetActive (true);
			} else if(levelNumbr == 3 || levelNumbr == 8 || levelNumbr == 13) {
				raineffect.SetActive (true);
			}
        }

        if (col.gameObject.name == "Bucket")
        {
            col.gameObject.SetActive(false);
            splashEffect.SetActive(true);
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                audio.PlayOneShot(bucketSound);
            }
            drops.SetActive(true);
            Invoke("bucketOff", 1.0f);

            // The splash hides after 1 s, but the IsInvoking check stops another bucket from
            // scheduling a second dropsOff, so the drops end 5 s after the first bucket of that
            // window.
            if(!IsInvoking("dropsOff"))
                Invoke ("dropsOff", 5.0f);
        }

        if (col.gameObject.name == "Boost")
        {
            BoostEffectObj.SetActive(true);
            // A boost taken while one is active does not refill BoostBar, so it does not lengthen
            // the boost.
            isBoost = true;
            col.gameObject.SetActive(false);
            boostEffect.SetActive(true);
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                audio.PlayOneShot(BoostSound);
            }
			if (Level_ID == 1) {
                speed = 55;
            } else if(Level_ID == 2){
                speed = 15f;
            }
            player.transform.parent.GetComponent<hoMove>().ChangeSpeed(speed);
        }

        if (col.gameObject.tag == "shield")
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                audio.PlayOneShot(ballpickupSound);
            }
            isShield = true;
            shieldEffect.SetActive(true);
            col.gameObject.SetActive(false);
            // Each shield pickup schedules its own shieldOff after 8 s, so an earlier pickup's
            // timer can end a later shield early.
            Invoke("shieldOff", 8.0f);
        }

        if (col.gameObject.tag == "SlowDown")
        {
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                audio.PlayOneShot(ballpickupSound);
            }
            isSlowDown = true;
            col.gameObject.SetActive(false);
            // Slow-down holds speed at 5 for 3 s, then the normal speed is set back.
            speed = 5f;
            player.transform.parent.GetComponent<hoMove>().ChangeSpeed(speed);
            // slowDowndOff sets normal speed while isBoost may still be true, so it can end a
            // running boost's speed before the bar empties.
            Invoke("slowDowndOff", 3.0f);
        }
    }

    void shieldOff () {
        isShield = false;
        shieldEffect.SetActive(false);
	}

    void slowDowndOff()
    {
        isSlowDown = false;
        speed = Level_ID == 1 ? (PlayerPrefs.GetInt ("EnvNumber") < 15 ? 45 : 50) : 15f;
        player.transform.parent.GetComponent<hoMove>().ChangeSpeed(speed);
    }

    void dropsOn()
    {
        drops.SetActive(true);
    }

    void dropsOff()
    {
        drops.SetActive(false);
    }

    void ballOff()
    {
        ballBar.fillAmount = 1;
        ballBar2.fillAmount = 1;
        ballEffect.SetActive(false);
        isBall = false;

    }

    void OnTriggerEnter (Collider other)
    {
		// A fire indicator pauses movement and shows the fire image.
		if (other.gameObject.tag == "Fireindicator") {
			player.transform.parent.GetComponent<hoMove>().Pause();
			fireimage.SetActive (true);
		}

        if (other.gameObject.name == "Magnet")
        {
            other.gameObject.SetActive(false);
            magEffectObj.SetActive(true);
            isMagnet = true;
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                audio.PlayOneShot(magnetSound);
            }
        }

        if (other.gameObject.tag == "water"){
			// Reaching water ends the level: delay raises level clear on the GUI that matches
			// Level_ID 0.85 s later.
			Invoke("delay",0.85f);
        }
        if (other.gameObject.tag == "coin")
        {
		coinCounter++;
		// The coin total is saved on every pickup, so collected coins persist whether or not the
		// run finishes.
		PlayerPrefs.SetInt("TotalCoins",coinCounter);
		PlayerPrefs.Save();
            coinEffect.SetActive(true);
            Invoke("coinEffectOff", 1.0f);
            other.gameObject.SetActive(false);
            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                audio.PlayOneShot(coinSound,0.75f);
            }
        }
    }

	void delay () {
		if (Level_ID == 1) {
			SimpleGUI.isLevelclear = true;
        } else if (Level_ID == 2) {
			GUIBeach.isLevelclear = true;

        }
	}

    void bucketOff()
    {
        splashEffect.SetActive(false);
    }
	/// <summary>
	/// Ends a boost by resetting both boost bars and setting normal speed, calling ChangeSpeed on
	/// the hoMove of player itself rather than its parent.
	/// </summary>
	void effectOff () {
		BoostBar.fillAmount = 1;
		BoostBar2.fillAmount = 1;
        isBoost = false;
        boostEffect.SetActive(false);


        if (Level_ID == 1) {
            if (PlayerPrefs.GetInt("EnvNumber") < 15)
            {
                speed = 45;
            }
            else
            {
                speed = 50;
            }
        }
        else
        {
            speed = 15f;
        }
		player.GetComponent<hoMove>().ChangeSpeed(speed);
	}

    void coinEffectOff()
    {
        coinEffect.SetActive(false);
    }


	/// <summary>
	/// Blinks the head, chest and legs renderers three times in 0.05 s steps and finishes visible;
	/// it has to be started with StartCoroutine.
	/// </summary>
	IEnumerator flashPlayer ()
	{
		child.Find("geo/head").GetComponent<Renderer>().enabled = false;
		child.Find("geo/chest").GetComponent<Renderer>().enabled = false;
		child.Find("geo/legs").GetComponent<Renderer>().enabled = false;
		yield return new WaitForSeconds(0.05f);
		child.Find("geo/head").GetComponent<Renderer>().enabled = true;
		child.Find("geo/chest").GetComponent<Renderer>().enabled = true;
		child.Find("geo/legs").GetComponent<Renderer>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		child.Find("geo/head").GetComponent<Renderer>().enabled = false;
		child.Find("geo/chest").GetComponent<Renderer>().enabled = false;
		child.Find("geo/legs").GetComponent<Renderer>().enabled = false;
		yield return new WaitForSeconds(0.05f);
		child.Find("geo/head").GetComponent<Renderer>().enabled = true;
		child.Find("geo/chest").GetComponent<Renderer>().enabled = true;
		child.Find("geo/legs").GetComponent<Renderer>().enabled = true;
		yield return new WaitForSeconds(0.05f);
		child.Find("geo/head").GetComponent<Renderer>().enabled = false;
		child.Find("geo/chest").GetComponent<Renderer>().enabled = false;
		child.Find("geo/legs").GetComponent<Renderer>().enabled = false;
		yield return new WaitForSeconds(0.05f);
		child.Find("geo/head").GetComponent<Renderer>().enabled = true;
		child.Find("geo/chest").GetComponent<Renderer>().enabled = true;
		child.Find("geo/legs").GetComponent<Renderer>().enabled = true;
	}
}
