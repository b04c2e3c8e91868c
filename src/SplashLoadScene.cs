/*
 * Waits loadTimer seconds after start, then loads SceneName, and switches on the black fader
 * object one second before that load.
 */
using UnityEngine;

public class SplashLoadScene : MonoBehaviour {

    public float loadTimer;

    public string SceneName;

    public GameObject faderBlackGO;

	void Start () {
        Invoke("LoadSceneAfter", loadTimer);

        Invoke("StartFadeIn", loadTimer - 1);
	}
	
	void Update () {
	
	}


    void StartFadeIn () {
        faderBlackGO.SetActive(true);
    }

    void LoadSceneAfter ()
    {
        Application.LoadLevel(SceneName);
    }
}
