/*
 * Covers the player's own controls in the first scene. The intro is timed text, then an arrow
 * whose tap fades the screen in and gives control to the side-scroll control. Holding the arrows
 * walks the player with footsteps chosen by floor tag, and a wall stops the walk. The camera rig
 * follows the player except inside a stop zone. The back key pauses time, and the quit menu either
 * resumes play or loads the menu.
 */
using UnityEngine;
using Xunit;

/// <summary>The intro, walking and the pause.</summary>
public class PlayerTests : GameTest
{
	[Fact]
	public void IntroShowsTextThenArrowAndTheArrowHandsOverControl ()
	{
		var player = StartScen1 ();
		// The start text appears between 2.9 s and 3.1 s and the arrow a second later, near 4 s.
		Host.Run (2.9f);
		Assert.False (Get ("StartText").activeSelf);
		Host.Run (0.2f);
		Assert.True (Get ("StartText").activeSelf);
		Assert.False (Get ("Pil").activeSelf);
		Host.Run (1);
		Assert.True (Get ("Pil").activeSelf);

		var pil = Get<GUITexture> ("Pil");
		Scenes.Tap (pil);
		Assert.False (Get ("StartText").activeSelf);
		Assert.False (player.GetComponent<SidescrollControl> ().enabled);
		// Control stays off for the three seconds the arrow and black screen fade out; the arrow's
		// object is then gone, and both walking arrows appear.
		Host.Run (3);
		Assert.True (player.GetComponent<SidescrollControl> ().enabled);
		Assert.True (Get ("PilLeft").activeSelf && Get ("PilRight").activeSelf);
		Assert.False (Get ("Pil"));
		Assert.True (pil.color.a < 0.1f);
		Assert.True (Get<GUITexture> ("BlackScreen").color.a < 0.1f);
	}

	[Fact]
	public void TheArrowAnswersOnePressOnly ()
	{
		StartScen1 ();
		Host.Run (4);
		Scenes.Tap (Get<GUITexture> ("Pil"));
		Scenes.Tap (Get<GUITexture> ("Pil"));
		// The second tap must not start the intro again, so the start sound is logged only once.
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: StartSound 1");
	}

	[Fact]
	public void HoldingAnArrowWalksWithFootstepsAndReleasingStops ()
	{
		var player = PlayScen1 ();
		var steps = Get<AudioSource> ("Footsteps");
		// Marks the log length so the checks below see only lines written after this point.
		int since = Host.Lines.Count;
		Scenes.Hold (Get<GUITexture> ("PilRight"), 1);
		// One second at the 1.7 forward speed puts the player between 1.6 and 1.8; on release the
		// footstep audio stops and the animation returns to Idle.
		Assert.InRange (player.transform.position.x, 1.6f, 1.8f);
		Assert.True (Printed ("sound Footsteps: footstepWood 1", since));
		Assert.True (Printed ("animation PlayerAnim: CrossFade Walk", since));
		Assert.False (steps.isPlaying);
		Assert.True (Get<Animation> ("PlayerAnim").IsPlaying ("Idle"));

		// Footsteps are chosen by the floor's tag, so retagging it to Concrete switches the sound;
		// half a second back left moves about 0.85 units and turns the player to face -x.
		Get ("Floor").tag = "Concrete";
		Scenes.Hold (Get<GUITexture> ("PilLeft"), 0.5f);
		Assert.InRange (player.transform.position.x, 0.8f, 1);
		Assert.True (player.transform.right.x < -0.9f);
		Assert.True (Printed ("sound Footsteps: footstepConcrete 1", since));
	}

	[Fact]
	public void AWallAheadStopsTheWalk ()
	{
		var player = PlayScen1 ();
		// The wall is 0.2 thick and centred at 1.5, so its near face is at 1.4 and the player
		// stops between 1.05 and 1.1, then flags the wall on the attack button.
		Scenes.Box (Scenes.Obj ("Wall", new Vector3 (1.5f, 0, 0), null, "Wall"), new Vector3 (0.2f, 4, 4));
		Scenes.Hold (Get<GUITexture> ("PilRight"), 2);
		Assert.InRange (player.transform.position.x, 1.05f, 1.1f);
		Assert.True (Printed ("See Wall!"));
		Assert.True (Get<PlayerAttack> ("AttackButton").playerMotWall);
	}

	[Fact]
	public void TheCameraFollowsUnlessStoppedAndFollowTransformCopiesItsTarget ()
	{
		var player = PlayScen1 ();
		var rig = Get ("CameraRig").transform;
		var copy = Scenes.Add<FollowTransform> (Scenes.Obj ("Copy", Vector3.zero));
		copy.targetTransform = player.transform;
		copy.faceForward = true;
		Scenes.Hold (Get<GUITexture> ("PilRight"), 1);
		Host.Run (2);
		// After walking one second and settling two more, the rig sits between 3.4 and 3.7, while
		// the follower copies the player's x exactly.
		Assert.InRange (rig.position.x, 3.4f, 3.7f);
		Assert.Equal (player.transform.position.x, copy.transform.position.x);

		var stop = Scenes.Obj ("CameraStop", new Vector3 (3, 0, 0));
		// The stop zone spans x from 2 to 4; the next second of walking puts the player inside it,
		// which turns following off, and walking 1.5 s further leaves it and turns following back
		// on.
		Scenes.Box (stop, new Vector3 (2, 4, 4), true);
		Scenes.Add<stopCamera> (stop).cameraStop = rig.GetComponent<SmoothFollow2D> ();
		Scenes.Hold (Get<GUITexture> ("PilRight"), 1);
		Assert.False (rig.GetComponent<SmoothFollow2D> ().enabled);
		Scenes.Hold (Get<GUITexture> ("PilRight"), 1.5f);
		Assert.True (rig.GetComponent<SmoothFollow2D> ().enabled);
		Scenes.Hold (Get<GUITexture> ("PilLeft"), 0.5f);
		// With faceForward set, the copy turns with the player, so walking left makes it face -z.
		Assert.True (copy.transform.forward.z < -0.9f);
	}

	[Fact]
	public void TheBackKeyPausesAndNoResumes ()
	{
		var player = PlayScen1 ();
		Host.PressKey (KeyCode.Escape);
		Host.Frame (Dt);
		Assert.True (Get ("QuitMenu").activeSelf);
		Assert.False (player.GetComponent<SidescrollControl> ().enabled);
		// Pausing sets the time scale to 0, which stops the timed text below: five seconds of
		// running leave it showing.
		Assert.Equal (0, Time.timeScale);

		var text = Get ("DoorLockedText");
		text.SetActive (true);
		text.GetComponent<TextDisapear> ().timer ();
		Host.Run (5);
		Assert.True (text.activeSelf);

		Scenes.Tap (Get<GUITexture> ("No"));
		Assert.False (Get ("QuitMenu").activeSelf);
		Assert.True (player.GetComponent<SidescrollControl> ().enabled);
		// After "No" the time scale is back, so the same text hides after about three seconds.
		Host.Run (3.1f);
		Assert.False (text.activeSelf);
	}

	[Fact]
	public void YesLeavesForTheMenu ()
	{
		PlayScen1 ();
		Host.PressKey (KeyCode.Escape);
		Host.Frame (Dt);
		Scenes.Tap (Get<GUITexture> ("Yes"));
		// "Yes" loads the menu and sets the time scale back to 1, so the menu doesn't open with
		// time stopped.
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}
}
