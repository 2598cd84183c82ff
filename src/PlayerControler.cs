/*
 * Rotates the paddle around the origin from horizontal input, and on hitting the ball plays its
 * sound and pushes the ball away.
 */
using UnityEngine;
using System.Collections;

public class PlayerControler : MonoBehaviour
{
	public int push = 4, force = 10;
	public object axis;
	public AudioClip Tic;

	IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
	}

	void Update()
	{
		float hor = Input.GetAxis("Horizontal");
		// The axis runs from -1 to 1, so speed is at most push degrees per second.
		transform.RotateAround(Vector3.zero, Vector3.forward, hor * push * Time.deltaTime);
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		ContactPoint2D contact = collision.contacts[0];
		if (collision.gameObject.tag == "Ball")
		{
			gameObject.GetComponent<AudioSource>().Play();
			collision.rigidbody.AddForce(contact.normal * force * -1);
		}
	}
}
