/*
 * Drops the ball with a downward impulse two seconds after start and publishes its squared
 * distance from the origin.
 */
using UnityEngine;
using System.Collections;

public class BallControl : MonoBehaviour
{
	public int StartForce = -5;
	public static float circle;

	void Awake()
	{
		circle = 0;
	}

	IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
		GetComponent<Rigidbody2D>().AddForce(new Vector2(0, StartForce), ForceMode2D.Impulse);
	}

	void Update()
	{
		// Squared distance, so the other scripts' limit of 25 means radius 5.
		circle = transform.position.x * transform.position.x + transform.position.y * transform.position.y;
	}
}
