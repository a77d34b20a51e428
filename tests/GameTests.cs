/*
 * Each test builds a fresh Player, drives it with Play and checks the boat's height, the shared
 * static fields of girl and sphere, the foam, the chest's heading and the jump text. Player runs
 * Boat physics before the scripts' Update in each frame, so a height above 1 means the board is
 * off the water.
 */
using UnityEngine;
using Xunit;

// One class: the scripts share static fields, so xunit runs these one after another.
public class GameTests
{
	/// <summary>
	/// The platform is set before the Player is built because the constructor runs each script's
	/// Start; girl.h is static, so without the reset it would keep the last test's value.
	/// </summary>
	static Player Start (RuntimePlatform platform = RuntimePlatform.WindowsEditor)
	{
		Application.platform = platform;
		girl.h = 0;
		return new Player ();
	}

	/// <summary>
	/// Frame holds a falling boat at y = 1, so exactly 1 is on the water and anything above it is
	/// in the air.
	/// </summary>
	static float Y (Player p) => p.Boat.transform.position.y;

	[Fact]
	public void EditorAxisSteersWithinItsLimits ()
	{
		var p = Start ();
		p.Play (0.5f, 0.5f, 1, 1);
		Assert.Equal (1, girl.h);
		Assert.Equal (274, girl.hh, 0.01);
		// After 31 frames at axis 1, girl.h is 19, not 31, so it stops growing.
		p.Play (0.5f, 0.5f, 1, 30);
		Assert.Equal (19, girl.h);
		p.Play (0.5f, 0.5f, -1, 40);
		Assert.Equal (-15, girl.h);
		Assert.Equal (210, girl.hh, 0.01);
	}

	[Fact]
	public void PhoneTiltSteers ()
	{
		// On Android, Play passes the axis as the x of Input.acceleration, the phone's tilt.
		Start (RuntimePlatform.Android).Play (0.5f, 0.5f, 0.2f, 2);
		Assert.Equal (6, girl.h, 0.001);
	}

	[Fact]
	public void SlidersSetThePull ()
	{
		var p = Start ();
		p.Play (0.3f, 0.7f, 0, 1);
		Assert.Equal (0.4, sphere.hh_angle, 0.001);
		Assert.Equal (1, sphere.hh_force, 0.001);
		var at = p.Sphere.transform.position;
		Assert.Equal (-0.5, at.x, 0.001);
		Assert.Equal (4.63, at.y, 0.001);
		Assert.Equal (-0.523, at.z, 0.001);
		p.Play (0.7f, 0.3f, 0, 1);
		Assert.Equal (-0.4, sphere.hh_angle, 0.001);
	}

	[Fact]
	public void TurningAgainstThePullLiftsTheBoard ()
	{
		var p = Start ();
		var body = p.Boat.GetComponent<Rigidbody> ();
		// Steering one way and then against the pull lifts the board while gravity stays on; 300
		// idle frames land it and turn gravity off.
		p.Play (0, 1, 1, 20);
		p.Play (0, 1, -0.5f, 70);
		Assert.True (Y (p) > 1);
		Assert.True (body.useGravity);
		Assert.EndsWith ("pOp jUMp!", p.Text.text);
		p.Play (0, 1, 0, 300);
		Assert.Equal (1, Y (p));
		Assert.False (body.useGravity);
		Assert.Matches (@"Jump: 0 m +Max jump: [1-9]\d* m$", p.Text.text);
	}

	[Fact]
	public void StrongPullGivesBigAirUntilLanding ()
	{
		var p = Start ();
		p.Play (0.8f, 1, 1, 20);
		p.Play (0.8f, 1, -0.5f, 68);
		Assert.EndsWith ("BIG AIR!!!", p.Text.text);
		p.Play (0.8f, 1, 0, 2000);
		Assert.Equal (1, Y (p));
		Assert.DoesNotContain ("BIG AIR", p.Text.text);
	}

	[Fact]
	public void ChestTurnsWithTheHeading ()
	{
		var p = Start ();
		p.Play (0, 0, 1, 10);
		Assert.Equal (290, p.Chest.transform.rotation.eulerAngles.y, 0.01);
	}

	[Fact]
	public void FoamLeansWithThePullAndStopsInTheAir ()
	{
		var p = Start ();
		var foam = p.Foam.transform;
		var ps = p.Foam.GetComponent<ParticleSystem> ();
		p.Play (0.3f, 0.7f, 1, 20);
		Assert.Equal (0.023 - 0.6 / 3, foam.localPosition.z, 0.001);
		Assert.Equal (243.4695, foam.rotation.eulerAngles.z, 0.01);
		Assert.True (ps.isPlaying);
		p.Play (0.3f, 0.7f, -1, 40);
		Assert.True (Y (p) > 1);
		Assert.False (ps.isPlaying);
		p.Play (0.3f, 0.7f, 0, 100);
		Assert.True (ps.isPlaying);
		p.Play (0.7f, 0.3f, 0, 1);
		Assert.Equal (100.4695, foam.rotation.eulerAngles.z, 0.01);
	}

	// The mirror of the lift: pull the other way, turn the other way; turning with the pull lifts nothing.
	[Theory]
	[InlineData (0.7f, 0.3f, 1f, true)]
	[InlineData (0.3f, 0.7f, 1f, false)]
	[InlineData (0.7f, 0.3f, -1f, false)]
	public void OnlyATurnAgainstThePullLifts (float value, float value1, float turn, bool lifts)
	{
		var p = Start ();
		// The same two-step turn as the lift test, mirrored by the sign of turn.
		p.Play (value, value1, -turn, 20);
		p.Play (value, value1, turn, 40);
		Assert.Equal (lifts, Y (p) > 1);
	}
}
