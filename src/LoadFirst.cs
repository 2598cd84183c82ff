/*
 * Shows its text after two seconds; clicking it loads the FirstLook scene.
 */
using UnityEngine;
using System.Collections;

public class LoadFirst : MonoBehaviour
{
	IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
		GetComponent<GUIText>().enabled = true;
	}
	void Update() { }
	void OnMouseDown()
	{
		Application.LoadLevel("FirstLook");
	}
}
