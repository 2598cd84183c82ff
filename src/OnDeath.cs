using UnityEngine;

public class OnDeath : MonoBehaviour
{
	void OnLevelWasLoaded()
	{
		GetComponent<GUITexture>().enabled = false;
	}
	void Start()
	{
		GetComponent<GUITexture>().enabled = false;
	}
	void Update()
	{
		if (BallControl.circle > 25)
		{
			GetComponent<GUITexture>().enabled = true;
			// Freezes physics and coroutine waits; the realtime score keeps counting.
			Time.timeScale = 0;
			// Stores this frame's time as the new timer base, so the score starts again from zero.
			Counter.bTime = Time.realtimeSinceStartup;
		}
	}
}
