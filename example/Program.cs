// The host, in the engine's part: builds each scene with the real scripts and runs the commands read.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Register();
		Application.LoadLevel("FirstLook");
		// Reads commands until end of input; after each one it prints every object, in the order
		// made, followed by a blank line.
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Do(line);
			Application.objects.ForEach(o => Console.WriteLine(Show(o)));
			Console.WriteLine();
		}
	}

	/// <summary>
	/// The table is filled by key, so a second call, as each test makes, replaces the builders
	/// instead of failing.
	/// </summary>
	public static void Register()
	{
		Application.scenes["FirstLook"] = () =>
		{
			Button("PLAY", typeof(LoadPlay));
			Button("TUTORIAL", typeof(LoadTutorial));
		};
		Application.scenes["Tutorial"] = () => Button("PLAY", typeof(LoadPlay));
		Application.scenes["Play"] = () =>
		{
			Make("Ball", 0, 0, typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(BallControl)).tag = "Ball";
			Make("Player", 0, -4, typeof(CircleCollider2D), typeof(AudioSource), typeof(PlayerControler));
			Make("Face", 0, 2.5f, typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(FaceControl));
			Make("g", 0, 1, typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(g));
			var score = Make("Score", 0, 0, typeof(GUIText), typeof(Counter));
			// The link is set after Make, so the Counter's Awake runs before CountText is set.
			score.GetComponent<Counter>().CountText = score.GetComponent<GUIText>();
			Make("PAUSE", 0, 0, typeof(GUIText), typeof(Pause));
			Make("RESTART", 0, 0, typeof(GUIText), typeof(Reset));
			Make("GameOver", 0, 0, typeof(GUITexture), typeof(OnDeath));
			Button("MENU", typeof(LoadFirst));
		};
	}

	static GameObject Make(string name, float x, float y, params Type[] types)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		foreach (var t in types) o.AddComponent(t);
		var text = o.GetComponent<GUIText>();
		// A GUIText starts out showing its object's name, so a button's label is also the name
		// that click finds.
		if (text != null) text.text = name;
		return o;
	}

	// Hidden until its script's Start shows it.
	static void Button(string label, Type script) => Make(label, 0, 0, typeof(GUIText), script).GetComponent<GUIText>().enabled = false;

	public static void Do(string line)
	{
		// The first word is the command and the rest is its argument. For run, 1.4 gives
		// Math.Round(1.4 / 0.02) = 70 frames of 0.02 s. A one-word line parses the command word
		// itself, so the parse fails and run or axis does nothing.
		var words = line.Split(' ', 2);
		bool number = float.TryParse(words[^1], CultureInfo.InvariantCulture, out float value);
		if (words[0] == "run" && number)
			for (int i = 0; i < Math.Round(value / 0.02f); i++) Application.Frame(0.02f);
		// The value is clamped, so axis 3 sets 1.
		if (words[0] == "axis" && number) Input.horizontal = Math.Clamp(value, -1, 1);
		// As Unity's GUI hit test, only a shown GUIText or GUITexture takes a click.
		var o = words[0] == "click" ? GameObject.Find(words[^1]) : null;
		// A GUIText is taken before a GUITexture. An object with neither, or a name that matches
		// no object, gets no click.
		var view = o?.GetComponent<GUIText>() ?? (Component)o?.GetComponent<GUITexture>();
		if (view != null && view.enabled) o.SendMessage("OnMouseDown");
	}

	public static string Show(GameObject o)
	{
		var text = o.GetComponent<GUIText>();
		// Visibility comes from the GUIText, else the GUITexture, else the SpriteRenderer; an
		// object with none of these counts as shown.
		var view = text ?? o.GetComponent<GUITexture>() ?? (Component)o.GetComponent<SpriteRenderer>();
		var p = o.transform.position;
		// TrimEnd drops the trailing space when there is no text, as in Ball (0.00, 0.00) shown.
		return FormattableString.Invariant($"{o.name} ({p.x:0.00}, {p.y:0.00}) {(view?.enabled != false ? "shown" : "hidden")} {text?.text}").TrimEnd();
	}
}
