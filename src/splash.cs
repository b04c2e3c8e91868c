/*
 * Shows a splash, reveals Bg at 2 s and starts loading mainMenu at 5 s, while the loading bar
 * fills and the cart slides with load progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class splash : MonoBehaviour {

    public Image loadingBar;

    AsyncOperation async;
    public GameObject Bg;

    public RectTransform cart;

    float startingPoint;

    void Start() {
        // Time.timeScale survives scene loads, and the Invoke timers below run on scaled time.
        Time.timeScale = 1;
        startingPoint = cart.localPosition.x;
        Invoke("BgOn", 2.0f);
        Invoke("LoadLevel", 5.0f);
    }

    void BgOn ()
    {
        Bg.SetActive(true);
    }

    void Update () {
        if (async!=null)
        {
            loadingBar.fillAmount = async.progress;
            // The cart moves 700 units across as progress goes from 0 to 1.
            cart.localPosition = new Vector3(startingPoint + async.progress*700, cart.localPosition.y, cart.localPosition.z);
        }
    }

	void LoadLevel() {
        // These static flags are set before loading, for the next scene to read.
        MainMenuScript.showAd = true;
        MainMenuScript.isMainMenu = false;
        MainMenuScript.isLevelSelect = true;
        StartCoroutine(LoadALevel("mainMenu"));
	}

    IEnumerator LoadALevel (string levelName) {
        async = SceneManager.LoadSceneAsync(levelName);
        yield return async;
    }

}
