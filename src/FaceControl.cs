/*
 * Orbits the object around the origin and pushes the ball back on contact. Its renderer and
 * collider are held statically so g can hide it.
 */
using UnityEngine;
using System.Collections;

public class FaceControl : MonoBehaviour
{
	public int push = 4, force = 10;
	public object axis;
	public AudioClip Tic;
	public static SpriteRenderer rend;
	public static CircleCollider2D col;

	void OnLevelWasLoaded()
	{
		transform.position = new Vector3(0, 2.5f, 0);
	}

	IEnumerator Start()
	{
		// These are set here, so g's use of them depends on this having run.
		rend = GetComponent<SpriteRenderer>();
		col = GetComponent<CircleCollider2D>();
		rend.enabled = true;
		col.enabled = true;
		yield return new WaitForSeconds(2);
	}

	void Update()
	{
		transform.RotateAround(Vector3.zero, Vector3.forward, push * Time.deltaTime);
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		ContactPoint2D contact = collision.contacts[0];
		// Pushes against the contact normal, scaled by force.
		if (collision.gameObject.tag == "Ball") collision.rigidbody.AddForce(contact.normal * force * -1);
	}
}
