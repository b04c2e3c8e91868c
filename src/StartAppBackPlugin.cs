using UnityEngine;

/// <summary>
/// Gives the StartApp SDK the back key first, and quits only when the SDK does not handle it.
/// </summary>
public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
			{
				exit();
			} 
		}
	}
	private void exit() {
		Application.Quit();
	}
}
