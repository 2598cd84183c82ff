using UnityEngine;

public class OnDeath : MonoBehaviour
{
	void OnLevelWasLoaded()
	{
		GetComponent<GUITexture>().enabled = false;
		// Stores the load's time as the timer base, so each game's score starts from zero.
		Counter.bTime = Time.time;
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
			// Freezes physics, coroutine waits and the score.
			Time.timeScale = 0;
		}
	}
}
