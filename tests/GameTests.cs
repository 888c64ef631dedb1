/*
 * Checks the game end to end by building the scene through Program.Build, playing 0.1-second
 * frames with keys held, and reading back angles, positions, the slider and the score. xUnit runs
 * the constructor before each test, and because scripts and engine keep static state, it rewrites
 * the log file, zeroes the score and rebuilds the scene. Play holds the same keys for a fixed
 * number of frames, while PlayUntil plays keyless frames until a condition holds.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds the scene with the start's own method and plays it with keys, as a player
/// would. The scripts keep static state, so the tests stay in this one class and run in turn.
/// </summary>
public class GameTests
{
	public GameTests()
	{
		File.WriteAllLines("../putty.log", new[] { "120", "350" });
		scorescript.score = 0;
		Program.Build();
	}

	static void Play(int frames, params string[] keys)
	{
		for (int i = 0; i < frames; i++)
			Engine.Frame(0.1f, keys);
	}

	static void PlayUntil(Func<bool> done)
	{
		// The 1000-frame cap (100 s) keeps a condition that never comes true from hanging the run,
		// but the cap fails nothing by itself, so callers assert afterwards.
		for (int i = 0; i < 1000 && !done(); i++)
			Engine.Frame(0.1f);
	}

	static Vector3 Angles(GameObject g) => g.transform.localRotation.eulerAngles;
	static Vector3 At(GameObject g) => g.transform.position;
	/// <summary>
	/// The template sphere was taken out of Engine.objects, so only copies made while playing can
	/// match.
	/// </summary>
	static GameObject Ball() => Engine.objects.FirstOrDefault(o => o.GetComponent<spherescript>() != null);

	[Fact]
	public void CannonBaseTurnsWithinItsWindow()
	{
		Play(40, "d");
		// Angles read 0..360, so a base turned 21 degrees left of zero shows near 339.
		Assert.InRange(Angles(Program.body).y, 49.9f, 52.1f);
		Play(60, "a");
		Assert.InRange(Angles(Program.body).y, 337.9f, 340.1f);
	}

	[Fact]
	public void BarrelTiltsWithinItsWindow()
	{
		Play(20, "w");
		Assert.InRange(Angles(Program.top).x, 354.9f, 357.1f);
		Play(30, "s");
		Assert.InRange(Angles(Program.top).x, 332.9f, 335.1f);
	}

	[Theory]
	[InlineData("w", 0, 331, 350)]
	[InlineData("s", 0, 5, 5)]
	[InlineData("d", 1, 20, 20)]
	[InlineData("a", 1, 340, 340)]
	public void TwoAxisAimStopsAtEachScriptsOwnEdges(string key, int axis, float rotation, float purlepaus)
	{
		Play(40, key);
		Vector3 r = Angles(Program.cannon), p = Angles(Program.purlepaus);
		// Axis 0 checks the x angle and axis 1 the y angle, for both the cannon and purlepaus,
		// whose edges can differ.
		Assert.InRange(axis == 0 ? r.x : r.y, rotation - 2.1f, rotation + 2.1f);
		Assert.InRange(axis == 0 ? p.x : p.y, purlepaus - 2.1f, purlepaus + 2.1f);
	}

	[Theory]
	[InlineData("350", 50)]
	[InlineData("abc", 0)]
	[InlineData(null, 0)]
	public void PowerBarShowsTheLastLogLineOverSeven(string last, float power)
	{
		File.Delete("../putty.log");
		// No file at all, like a last line that isn't a number, leaves the slider at 0.
		if (last != null)
			File.WriteAllLines("../putty.log", new[] { "120", last });
		Play(1);
		Assert.Equal(power, powerbarscript.slider.value);
	}

	[Fact]
	public void SpaceFiresOneBallAtATime()
	{
		Play(1);
		Play(1, "space");
		var ball = Ball();
		// The ball is made during the frame's Update, after physics has run, so it hasn't moved
		// yet.
		Assert.Equal(new Vector3(286.56f, 5, 94), At(ball));
		Assert.Equal(new Vector3(0, 0, 50), ball.GetComponent<Rigidbody>().velocity);
		Play(1);
		// GetKeyDown sees only keys not held the frame before, so the keyless frame makes this a
		// fresh press; with the first ball still alive, it adds none.
		Play(1, "space");
		Assert.Single(Engine.objects, o => o.GetComponent<spherescript>() != null);
		PlayUntil(() => Ball() == null);
		Play(1);
		Play(1, "space");
		Assert.NotNull(Ball());
	}

	[Fact]
	public void CameraFollowsTheBallUntilItIsGone()
	{
		Play(50, "w");
		Play(1, "space");
		Play(1);
		var ball = Ball();
		Assert.Equal(At(ball) + new Vector3(0, 0, -5), At(Program.camera));
		// The overloaded == makes a destroyed ball equal null, while the reference still reads its
		// last position.
		PlayUntil(() => ball == null);
		Assert.True(At(ball).z >= 300);
		Assert.Equal(new Vector3(286.56f, 9.6f, 81.4f), At(Program.camera));
		Program.Build();
		Play(1, "space");
		ball = Ball();
		PlayUntil(() => ball == null);
		Assert.True(At(ball).y <= -10 && At(ball).z < 300);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void ShipSailsItsLaneSinksPastItsEdgeAndComesBack(int boot)
	{
		var ship = boot == 1 ? Program.ship1 : Program.ship2;
		var start = At(ship);
		Play(10);
		// Ten frames move ship 1 from 140 to 147 and ship 2 from 380 to 373, which is 0.7 units a
		// frame in opposite directions.
		Assert.Equal(boot == 1 ? 147 : 373, At(ship).x, 2);
		PlayUntil(() => At(ship).y < -50);
		Assert.True(boot == 1 ? At(ship).x >= 400 : At(ship).x <= 150);
		Assert.False(ship.GetComponent<MeshCollider>().enabled);
		PlayUntil(() => At(ship).y > 0);
		Assert.Equal(start, At(ship));
		Assert.True(ship.GetComponent<MeshCollider>().enabled);
		Assert.False(ship.GetComponent<Rigidbody>().useGravity);
	}

	[Fact]
	public void BallThatReachesAShipSinksItAndScoresOnce()
	{
		Play(7, "w");
		// The shot waits for ship 1 to reach x 270, short of the cannon's 286.56, so the ball and
		// the ship meet; 40 frames later the score must still be 1.
		PlayUntil(() => At(Program.ship1).x >= 270);
		Play(1, "space");
		Play(40);
		Assert.Null(Ball());
		Assert.Equal(1, scorescript.score);
		Assert.True(Program.ship1.GetComponent<Rigidbody>().useGravity);
		Assert.False(Program.ship1.GetComponent<MeshCollider>().enabled);
	}

	[Fact]
	public void ScoreShowsThePointsAndRResetsIt()
	{
		// The text is rebuilt each frame from the static score, and r sets it back to 0.
		scorescript.score = 2;
		Play(1);
		Assert.Equal("Score: 2", Program.score.GetComponent<UnityEngine.UI.Text>().text);
		Play(1, "r");
		Assert.Equal("Score: 0", Program.score.GetComponent<UnityEngine.UI.Text>().text);
	}
}
