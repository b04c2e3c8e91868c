// Small working replacement for the hoMove path-mover asset: once enabled, it moves its object along
// its waypoints at its speed. isClear turns true when the last waypoint is reached.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public static bool isClear;
	public Vector3[] waypoints;
	public float speed;
	int next;
	bool paused, stopped;

	void Awake()
	{
		isClear = false;
	}

	void Update()
	{
		if (paused || stopped || next == waypoints.Length)
			return;
		transform.position = Vector3.MoveTowards(transform.position, waypoints[next], speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, waypoints[next]) < 0.001f && ++next == waypoints.Length)
			isClear = true;
	}

	public void Pause() { paused = true; }
	public void Resume() { paused = false; }
	public void Stop() { stopped = true; }
	public void ChangeSpeed(float value) { speed = value; }
}
