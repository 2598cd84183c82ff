// A plain stand-in for the Unity engine, which is not on these machines: only what src/, the host and the tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new(0, 0, 0);
		public static Vector3 forward => new(0, 0, 1);
		public static Vector3 up => new(0, 1, 0);
		public static Vector3 down => new(0, -1, 0);
		public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
		public static Vector3 operator *(float d, Vector3 v) => v * d;
	}

	public enum ForceMode2D { Force, Impulse }
	public enum TextAnchor { LowerLeft, MiddleCenter }

	public static class Mathf
	{
		public static float Floor(float f) => (float)Math.Floor(f);
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
		internal static double scaled;
		public static float time => (float)scaled;
	}

	public static class Input
	{
		public static float horizontal;
		/// <summary>
		/// Any other axis name gives 0 in this stub, unlike Unity, which throws for an axis that is
		/// not set up.
		/// </summary>
		public static float GetAxis(string name) => name == "Horizontal" ? horizontal : 0;
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AudioClip { }

	public class GameObject
	{
		public string name, tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			Application.objects.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Application.Send(c, "Awake", null);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Application.objects.FirstOrDefault(o => o.name == name);

		/// <summary>
		/// A message that no script answers is ignored here, unlike Unity, which by default logs an
		/// error for a message with no receiver.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (var c in components.OfType<MonoBehaviour>()) Application.Send(c, method, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		float angle;

		public void Translate(Vector3 v)
		{
			double a = angle * Math.PI / 180;
			position.x += (float)(v.x * Math.Cos(a) - v.y * Math.Sin(a));
			position.y += (float)(v.x * Math.Sin(a) + v.y * Math.Cos(a));
		}

		public void RotateAround(Vector3 point, Vector3 axis, float degrees)
		{
			angle += degrees * axis.z;
			double a = degrees * axis.z * Math.PI / 180;
			float x = position.x - point.x, y = position.y - point.y;
			position.x = point.x + (float)(x * Math.Cos(a) - y * Math.Sin(a));
			position.y = point.y + (float)(x * Math.Sin(a) + y * Math.Cos(a));
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Rigidbody2D : Component
	{
		/// <summary>
		/// No gravity acts on the body in this stub, unlike Unity, where a Rigidbody2D falls by
		/// default. A touch also leaves the velocity unchanged.
		/// </summary>
		public Vector2 velocity;

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			float k = mode == ForceMode2D.Impulse ? 1 : Time.deltaTime;
			velocity.x += force.x * k;
			velocity.y += force.y * k;
		}
	}

	public class CircleCollider2D : Component { }
	public class SpriteRenderer : Component { }
	public class GUITexture : Component { }

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
		public TextAnchor anchor;
	}

	public class AudioSource : Component
	{
		public void Play() => Console.WriteLine(gameObject.name + " plays its sound");
	}

	public struct ContactPoint2D
	{
		public Vector2 normal;
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Rigidbody2D rigidbody;
		public ContactPoint2D[] contacts;
	}

	public static class Application
	{
		public static Dictionary<string, Action> scenes = new();
		public static List<GameObject> objects = new();
		static List<(IEnumerator routine, double due)> coroutines = new();
		static HashSet<(GameObject, GameObject)> touching = new();

		// A message that returns IEnumerator runs as a coroutine, at once up to its first yield.
		internal static void Send(Component c, string method, object value)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			if (m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null) is IEnumerator routine)
				Resume((routine, 0));
		}

		static void Resume((IEnumerator routine, double due) co)
		{
			coroutines.Remove(co);
			if (co.routine.MoveNext()) coroutines.Add((co.routine, Time.scaled + ((co.routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		/// <summary>
		/// The scene is swapped at once here, unlike Unity, where the load completes in the next
		/// frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			objects.Clear();
			coroutines.Clear();
			touching.Clear();
			scenes[name]();
			foreach (var o in objects.ToList()) o.SendMessage("OnLevelWasLoaded");
		}

		public static void Frame(float length)
		{
			Time.deltaTime = length * Time.timeScale;
			Time.scaled += Time.deltaTime;
			var scripts = objects.ToList();
			foreach (var b in scripts.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start", null);
			}
			scripts.ForEach(Move);
			scripts.ForEach(o => o.SendMessage("Update"));
			// Slack for float frame lengths that sum to a wait's length.
			foreach (var co in coroutines.Where(co => co.due <= Time.scaled + 5e-7).ToList()) Resume(co);
		}

		// Moves a body; on its first overlap with another enabled circle, that object is sent OnCollisionEnter2D.
		static void Move(GameObject mover)
		{
			var body = mover.GetComponent<Rigidbody2D>();
			if (body == null) return;
			mover.transform.position.x += body.velocity.x * Time.deltaTime;
			mover.transform.position.y += body.velocity.y * Time.deltaTime;
			// Only the object that is hit gets OnCollisionEnter2D, unlike Unity, which sends it to
			// the scripts of both colliders.
			foreach (var o in objects.Where(o => o != mover && o.GetComponent<CircleCollider2D>() != null).ToList())
			{
				float dx = o.transform.position.x - mover.transform.position.x, dy = o.transform.position.y - mover.transform.position.y;
				float d = (float)Math.Sqrt(dx * dx + dy * dy);
				// Both circles have Unity's default radius, 0.5.
				bool touch = d < 1 && mover.GetComponent<CircleCollider2D>()?.enabled == true && o.GetComponent<CircleCollider2D>().enabled;
				if (!touch) touching.Remove((mover, o));
				else if (touching.Add((mover, o)))
					o.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = mover, rigidbody = body, contacts = new[] { new ContactPoint2D { normal = new Vector2(dx / d, dy / d) } } });
			}
		}
	}
}
