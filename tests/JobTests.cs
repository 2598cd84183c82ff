using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's state is static, so the tests run one at a time.
public class JobTests
{
	static GameObject Load(string scene)
	{
		// Input.horizontal is static, so an axis set by an earlier test would otherwise carry
		// over.
		Program.Register();
		Input.horizontal = 0;
		Application.LoadLevel(scene);
		// The result is null for FirstLook, which has no Ball.
		return GameObject.Find("Ball");
	}

	static void Do(params string[] commands) => Array.ForEach(commands, Program.Do);

	static bool Shown(string name) => Program.Show(GameObject.Find(name)).Contains(" shown");

	static string Text(string name) => GameObject.Find(name).GetComponent<GUIText>().text;

	// Sets the ball just off the target, moving at it; returns its change of y velocity once they touch.
	static float Touch(string target, float dy)
	{
		var ball = GameObject.Find("Ball");
		var at = GameObject.Find(target).transform.position;
		ball.transform.position = new Vector3(at.x, at.y + dy, 0);
		ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -dy);
		Do("run 0.1");
		// The starting velocity is -dy, so 0 means the y velocity is as set. With dy = 1.05 the
		// gap drops below 1 after about 0.05 s, within the five frames.
		return ball.GetComponent<Rigidbody2D>().velocity.y + dy;
	}

	[Fact]
	public void SceneButtonsShowInTurnAndLoadTheirScenes()
	{
		Load("FirstLook");
		// The click at 1.4 s lands while PLAY is still hidden, so the scene does not change and
		// Ball stays null.
		Do("run 1.4", "click PLAY", "run 0.2");
		Assert.True(GameObject.Find("Ball") == null && Shown("PLAY") && !Shown("TUTORIAL"));
		// The chain goes FirstLook, Tutorial, Play, pause, then MENU. The assertion requires that
		// leaving a paused game restores timeScale to 1.
		Do("run 0.5", "click TUTORIAL", "run 1.6", "click PLAY", "run 2.1", "click PAUSE", "click MENU");
		Assert.True(GameObject.Find("TUTORIAL") != null && Time.timeScale == 1);
	}

	[Fact]
	public void BallRestsTwoSecondsThenLaunchesDown()
	{
		var ball = Load("Play").GetComponent<Rigidbody2D>();
		Do("run 1.9");
		Assert.True(ball.velocity.y > -1);
		Do("run 0.2");
		Assert.InRange(ball.velocity.y, -5.5, -4.5);
		var p = ball.transform.position;
		Assert.Equal(p.x * p.x + p.y * p.y, BallControl.circle, 4);
	}

	[Fact]
	public void PaddleTurnsWithTheAxisAndPushesOnlyTheBall()
	{
		// With the tag cleared, the paddle must leave the ball's velocity alone and play no sound.
		Load("Play").tag = "Untagged";
		var output = new StringWriter();
		Console.SetOut(output);
		Assert.True(Touch("Player", 1.05f) == 0 && output.ToString() == "");
		Load("Play");
		Do("axis 1", "run 1");
		var p = GameObject.Find("Player").transform.position;
		// The paddle starts at (0, -4), straight down. One second at full axis turns it 4 degrees.
		Assert.Equal(4 * Math.PI / 180, Math.Atan2(p.x, -p.y), 3);
		Assert.True(Touch("Player", 1.05f) > 0.1f && output.ToString().Contains("Player plays its sound"));
	}

	[Fact]
	public void FaceOrbitsAndPushesTheBallAway()
	{
		Load("Play");
		Do("run 1.7");
		var p = GameObject.Find("Face").transform.position;
		// The face starts straight up and turns 4 degrees a second: 1.7 s times 4 gives 6.8.
		Assert.Equal(6.8 * Math.PI / 180, Math.Atan2(-p.x, p.y), 3);
		Assert.True(Touch("Face", 1.05f) > 0.1f);
	}

	[Fact]
	public void GhostRoamsHiddenAndWhenHitHidesTheFaceForASecondAndAHalf()
	{
		var ball = Load("Play").GetComponent<Rigidbody2D>();
		var ghost = GameObject.Find("g").transform;
		var face = GameObject.Find("Face").GetComponent<CircleCollider2D>();
		float least = 9, most = 0;
		// 115 frames of 0.02 s make 2.3 s, tracking the ghost's squared distance from the origin.
		for (int frame = 1; frame <= 115; frame++)
		{
			Do("run 0.02");
			float r = ghost.position.x * ghost.position.x + ghost.position.y * ghost.position.y;
			least = Math.Min(least, r);
			most = Math.Max(most, r);
			if (frame == 5) Assert.True(Shown("g") && !Shown("Face") && !face.enabled && ball.velocity.y < 0);
			if (frame == 80) Assert.True(!Shown("g") && Shown("Face") && face.enabled);
		}
		Assert.True(least < 1 && most > 3.5 * 3.5);
		Load("Play");
		Do("run 0.1");
		Touch("g", 1.05f);
		Do("run 1.6");
		Assert.NotEqual(3, GameObject.Find("g").GetComponent<g>().state);
	}

	[Fact]
	public void ScoreCountsHundredthsInSevenDigitsAndCentresAtGameOver()
	{
		Load("Play");
		var text = GameObject.Find("Score").GetComponent<GUIText>();
		Assert.Equal(TextAnchor.LowerLeft, text.anchor);
		for (int frame = 1; frame <= 135; frame++)
		{
			Do("run 0.02");
			// A value of 1.35 s gives 135, shown as 0000135.
			Assert.Equal(Math.Floor(Counter.second * 100).ToString("0000000"), text.text);
		}
		Do("run 1");
		Assert.True(text.anchor == TextAnchor.MiddleCenter && text.fontSize == 30 && text.transform.position.x == 0.5f);
	}

	[Fact]
	public void GameOverShowsPictureAndRestartAndStopsTime()
	{
		Load("Play");
		Do("run 2.7");
		Assert.False(Shown("GameOver") || Shown("RESTART"));
		Do("run 1");
		Assert.True(BallControl.circle > 25 && Shown("GameOver") && Shown("RESTART") && Time.timeScale == 0);
	}

	[Fact]
	public void PauseStopsTimeAndResumes()
	{
		var ball = Load("Play").transform;
		Do("run 2.5", "click PAUSE");
		float y = ball.position.y;
		string score = Text("Score");
		Do("run 0.5");
		// With timeScale 0 every frame has a deltaTime of 0, so the ball and the score stay
		// frozen.
		Assert.True(Time.timeScale == 0 && ball.position.y == y && Text("PAUSE") == "RESUME" && Text("Score") == score);
		Do("click PAUSE", "run 0.1");
		Assert.True(Time.timeScale == 1 && ball.position.y < y && Text("PAUSE") == "PAUSE");
	}

	[Fact]
	public void RestartPlaysAfreshFromZero()
	{
		Load("FirstLook");
		Do("run 2", "click PLAY", "run 4");
		Assert.InRange(int.Parse(Text("Score")), 280, 300);
		Do("click RESTART", "run 1");
		// RESTART zeroes the score, so about 100 hundredths have passed after a second.
		Assert.InRange(int.Parse(Text("Score")), 98, 102);
		Do("run 1.1");
		Assert.True(GameObject.Find("Ball").GetComponent<Rigidbody2D>().velocity.y < -4 && Time.timeScale == 1);
	}
}
