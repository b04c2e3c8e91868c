using UnityEngine;

/// <summary>
/// Eases the camera in at the start of a level: SimpleGUI.counterplus raises i, and while isLerp
/// the camera stands i / 50 of the way from where it started to target.
/// </summary>
public class lerp_cam : MonoBehaviour
{
	public static int i;
	public static bool isLerp;
	public Transform target;
	Vector3 startPosition;

	void Awake()
	{
		isLerp = false;
		startPosition = transform.position;
	}

	void Update()
	{
		if (isLerp)
		{
			transform.position = Vector3.Lerp(startPosition, target.position, i / 50f);
		}
	}
}
