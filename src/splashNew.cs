/*
 * Resets the time scale and loads the mainMenu scene after one second; also declares a
 * touch-position enum and a struct of index, distance and name.
 */
using UnityEngine;

public class splashNew : MonoBehaviour {


	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		Invoke("LoadNext",1);
	}
	void LoadNext()
	{
		Application.LoadLevel("mainMenu");
	}
}
class EmptyPlaceholder{}
public enum TouchPosition
{
	Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight	
}
struct casthit
{
	public int index;
	public float distance;
	public string name;
}
