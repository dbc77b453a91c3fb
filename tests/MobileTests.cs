/*
 * Exercises three mobile behaviours, each test building its own small scene, stepping the host and
 * asserting on the results. A tilt-driven rolling ball is checked both for the direction it
 * travels and for how far it spins per distance covered. A camera with an oblique near plane is
 * checked by projecting points above, on and below the clip plane. The end-game call on the
 * side-scroll control is checked to switch off both touch pads and stop all walking.
 */
using UnityEngine;
using Xunit;

/// <summary>The mobile helpers.</summary>
public class MobileTests : GameTest
{
	/// <summary>
	/// Compares vectors by the length of their difference, so any component may be off by a little
	/// as long as the total gap stays under 0.01; the failure message prints both vectors.
	/// </summary>
	static void AssertNear (Vector3 expected, Vector3 actual)
	{
		Assert.True ((expected - actual).magnitude < 0.01f, expected + " is not " + actual);
	}

	[Fact]
	public void TheBallRollsTheWayThePhoneTiltsAndTurnsOnceAroundPerCircumference ()
	{
		// Three phases share one ball: with no tilt it must stay put, a forward tilt must send it
		// along +z only, and a fixed speed must give a fixed spin rate.
		var ball = Scenes.Obj ("Ball", Vector3.zero);
		Scenes.Box (ball, new Vector3 (1, 1, 1));
		ball.AddComponent<RollABall> ().speed = 400;
		var body = ball.GetComponent<Rigidbody> ();
		Host.Run (0.5f);
		AssertNear (Vector3.zero, ball.transform.position);

		Host.SetTilt (new Vector3 (0.5f, 0, 0));
		Host.Run (0.5f);
		Assert.True (ball.transform.position.z > 0.5f);
		Assert.Equal (0, ball.transform.position.x);

		Host.SetTilt (Vector3.zero);
		Host.Frame (Dt);
		// At π units per second, one circumference per second for a ball one unit across, so a
		// full turn takes one second; the tilt is cleared a frame earlier so only this velocity
		// drives the roll.
		body.velocity = new Vector3 (0, 0, Mathf.PI);
		Host.Frame (Dt);
		// Resetting the rotation after the velocity has taken effect makes the quarter-turn checks
		// below count from a known start.
		ball.transform.rotation = Quaternion.identity;
		Host.Run (0.25f);
		// 0.25 s is a quarter turn, carrying the ball's up axis onto forward; 0.5 s in total is
		// half a turn (up onto down), and 1 s brings it back to up.
		AssertNear (Vector3.forward, ball.transform.rotation * Vector3.up);
		Host.Run (0.25f);
		AssertNear (-Vector3.up, ball.transform.rotation * Vector3.up);
		Host.Run (0.5f);
		AssertNear (Vector3.up, ball.transform.rotation * Vector3.up);
	}

	[Fact]
	public void TheObliqueCameraClipsAtThePlane ()
	{
		var eye = Scenes.Obj ("Eye", new Vector3 (0, 0, -10));
		var cam = eye.AddComponent<Camera> ();
		cam.orthographic = false;
		eye.AddComponent<ObliqueNear> ().plane = Scenes.Obj ("Plane", new Vector3 (0, -1, 0)).transform;
		// Maps the world point (0.5, y, 0) through the view and projection matrices and returns
		// its clip-space z, where -1 is the near plane and values below it are clipped.
		System.Func<float, float> depth = y => cam.projectionMatrix.MultiplyPoint (cam.worldToCameraMatrix.MultiplyPoint (new Vector3 (0.5f, y, 0))).z;
		// Before any frame runs, the camera still has its ordinary projection, so a point in front
		// of it lies inside the clip range.
		Assert.InRange (depth (0), -1, 1);
		Host.Frame (Dt);
		// After one frame the near plane follows the plane object at y = -1: a point on it maps to
		// -1, a point below it (y = -2) stays visible, and a point above it (y = 0) falls in front
		// of near and is clipped.
		Assert.Equal (-1, depth (-1), 3);
		Assert.InRange (depth (-2), -0.99f, 1);
		Assert.True (depth (0) < -1);
		Host.Run (0.2f);
		// Running a further 0.2 s checks that the adjusted projection still holds on later frames.
		Assert.Equal (-1, depth (-1), 3);
		Assert.True (depth (0) < -1);
	}

	[Fact]
	public void EndingTheGameTurnsOffBothTouchPadsAndTheControl ()
	{
		var player = PlayScen1 ();
		var control = player.GetComponent<SidescrollControl> ();
		control.moveTouchPad = Scenes.Add<Joystick> (Scenes.Button ("MovePad", 20, 300).gameObject);
		control.jumpTouchPad = Scenes.Add<Joystick> (Scenes.Button ("JumpPad", 700, 300).gameObject);
		control.OnEndGame ();
		// All three must be off together, so one combined assertion fails if any single one is
		// still active.
		Assert.False (control.moveTouchPad.gameObject.activeSelf || control.jumpTouchPad.gameObject.activeSelf || control.enabled);
		// With the control disabled, holding the right arrow for a second must leave the player at
		// its start, x = 0.
		Walk ("PilRight", 1);
		Assert.Equal (0, player.transform.position.x);
	}
}
