/*
 * Shows a zero-padded score in hundredths of a second since Counter.bTime, and moves the text to
 * screen centre once the ball passes radius 5.
 */
using UnityEngine;
using System.Collections;

public class Counter : MonoBehaviour
{
	public GUIText CountText;
	public string Zero = "000000";
	public static float second;
	public static float bTime;

	void OnLevelWasLoaded()
	{
		CountText.transform.position = new Vector3(0.03f, 0.03f, 3);
		CountText.fontSize = 36;
		CountText.anchor = TextAnchor.LowerLeft;
	}

	IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
		CountText.fontSize = 36;
		Zero = "000000";
	}

	void Update()
	{
		// Score is game time since bTime, so it stops while timeScale is 0.
		second = Time.time - bTime;
		// For example, 12.345 seconds gives n 1234, padding "000" and the text "0001234", so the
		// width stays seven digits.
		float n = Mathf.Floor(second * 100);
		// Shrinks the padding as digits grow.
		if (n > 9) Zero = "00000";
		if (n > 99) Zero = "0000";
		if (n > 999) Zero = "000";
		if (n > 9999) Zero = "00";
		if (n > 99999) Zero = "0";
		if (n > 999999) Zero = "";
		CountText.text = Zero + n;
		// Above 25 means beyond radius 5.
		if (BallControl.circle > 25)
		{
			CountText.anchor = TextAnchor.MiddleCenter;
			CountText.transform.position = new Vector3(0.5f, 0.5f, 3);
			CountText.fontSize = 30;
		}
	}
}
