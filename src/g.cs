/*
 * Moves along a radius between near the origin and about 3.5 units while spinning around the
 * origin. On ball contact it shows itself and hides FaceControl for 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class g : MonoBehaviour
{
	public int push = 4, roll = 100, force = 10, state = 1, backup;
	public object axis;
	public AudioClip Tic;
	public static SpriteRenderer rend;

	void OnLevelWasLoaded()
	{
		transform.position = new Vector3(0, 1, 0);
	}

	IEnumerator Start()
	{
		rend = GetComponent<SpriteRenderer>();
		rend.enabled = false;
		yield return new WaitForSeconds(2);
	}

	void Update()
	{
		int n;
		// State 3 forces n to 10, which crosses neither threshold, so the state holds while the
		// face is hidden.
		if (state == 3) n = 10;
		else n = (int)(transform.position.x * transform.position.x + transform.position.y * transform.position.y);
		// n is truncated to int, so above 12.25 means a squared distance of at least 13.
		if (n > 3.5f * 3.5f) state = 1;
		// Below 0.04 means n is 0, that is, a squared distance under 1.
		if (n < 0.2f * 0.2f) state = 0;
		if (state == 0)
		{
			transform.Translate(push * Vector3.up * Time.deltaTime);
			transform.RotateAround(Vector3.zero, Vector3.forward, roll * Time.deltaTime);
		}
		else if (state == 1)
		{
			transform.Translate(push * Vector3.down * Time.deltaTime);
			transform.RotateAround(Vector3.zero, Vector3.forward, roll * Time.deltaTime);
		}
	}

	IEnumerator OnCollisionEnter2D(Collision2D collision)
	{
		ContactPoint2D contact = collision.contacts[0];
		if (collision.gameObject.tag == "Ball")
		{
			rend.enabled = true;
			collision.rigidbody.AddForce(contact.normal * force * -1);
			// Keeps the earlier direction, so a second hit during the wait does not store 3.
			if (state != 3) backup = state;
			state = 3;
			FaceControl.rend.enabled = false;
			FaceControl.col.enabled = false;
			yield return new WaitForSeconds(1.5f);
			FaceControl.rend.enabled = true;
			FaceControl.col.enabled = true;
			state = backup;
			rend.enabled = false;
		}
	}
}
