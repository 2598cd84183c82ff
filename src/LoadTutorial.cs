/*
 * Restores normal time on each scene load, shows its text after two seconds, and loads Tutorial on
 * click.
 */
using UnityEngine;
using System.Collections;

public class LoadTutorial : MonoBehaviour
{
	void OnLevelWasLoaded()
	{
		Time.timeScale = 1;
	}
	IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
		GetComponent<GUIText>().enabled = true;
	}
	void Update() { }
	void OnMouseDown()
	{
		Application.LoadLevel("Tutorial");
	}
}
