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
			// Stores elapsed seconds, not a timestamp, as the new timer base.
			Counter.bTime = Counter.second;
		}
	}
}
