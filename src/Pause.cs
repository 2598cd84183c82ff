/*
 * Toggles the game between paused and running on click, swapping the label between PAUSE and
 * RESUME.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
	public bool pause = false;

	void OnLevelWasLoaded()
	{
		// Resets the time scale on load, because a paused or finished game leaves it at 0.
		Time.timeScale = 1;
		pause = false;
		gameObject.GetComponent<GUIText>().text = "PAUSE";
	}

	void Start()
	{
		pause = false;
		gameObject.GetComponent<GUIText>().text = "PAUSE";
	}

	void Update()
	{
	}

	void OnMouseDown()
	{
		switch (pause)
		{
			case false:
				print("pause");
				gameObject.GetComponent<GUIText>().text = "RESUME";
				Time.timeScale = 0;
				pause = true;
				break;
			case true:
				gameObject.GetComponent<GUIText>().text = "PAUSE";
				Time.timeScale = 1;
				pause = false;
				break;
		}
	}
}
