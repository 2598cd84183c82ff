/*
 * Shows its text after 1.5 seconds; clicking it loads the Play scene.
 */
using UnityEngine;
using System.Collections;

public class LoadPlay : MonoBehaviour
{
	IEnumerator Start()
	{
		yield return new WaitForSeconds(1.5f);
		GetComponent<GUIText>().enabled = true;
	}
	void Update() { }
	void OnMouseDown()
	{
		Application.LoadLevel("Play");
	}
}
