using UnityEngine;

/// <summary>
/// Shakes the camera while shakeDuration is above 0, counting it down, then puts it back.
/// </summary>
public class cameraShake : MonoBehaviour
{
	public float shakeDuration;
	public float shakeAmount = 0.7f;
	Vector3 originalPos;
	bool shaking;

	void Update()
	{
		if (shakeDuration > 0)
		{
			if (!shaking)
			{
				originalPos = transform.localPosition;
				shaking = true;
			}
			transform.localPosition = originalPos + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * shakeAmount;
			shakeDuration -= Time.deltaTime;
		}
		else if (shaking)
		{
			transform.localPosition = originalPos;
			shaking = false;
		}
	}
}
