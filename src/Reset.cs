/*
 * Hidden on load and shown once the ball passes radius 5; clicking it restarts the Play scene.
 */
using UnityEngine;

public class Reset : MonoBehaviour
{
	void OnLevelWasLoaded()
	{
		GetComponent<GUIText>().enabled = false;
	}
	void Start()
	{
	}
	void Update()
	{
		if (BallControl.circle > 25) GetComponent<GUIText>().enabled = true;
	}
	void OnMouseDown()
	{
		Application.LoadLevel("Play");
	}
}
