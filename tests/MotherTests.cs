/*
 * Drives the mother enemy through her whole life cycle: idle until her trigger zone is entered,
 * chasing and attacking the player, taking weapon hits until she dies and drops a key, and finally
 * removing herself. The constructor wires one shared Mom rig, with body, hand hit box, a key
 * parked far off, a door, a heart display and a weapon held away from her, so every test starts
 * from the same state. The last test covers the attack button instead, and how it limits swings.
 */
using UnityEngine;
using Xunit;

/// <summary>The mother.</summary>
public class MotherTests : PlayingTest
{
	/// <summary>
	/// Shared by all tests; the constructor fills it, so each test starts with her at x = -6,
	/// facing +x, with speed 2.
	/// </summary>
	readonly MomWalk mom;

	public MotherTests ()
	{
		var body = Get ("Mom");
		body.transform.position = new Vector3 (-6, -0.85f, 0);
		body.transform.rotation = Quaternion.Euler (0, 90, 0);
		Scenes.Box (body, new Vector3 (0.6f, 1.6f, 0.6f));
		// The hand is parented to the body, 0.8 ahead at chest height, and its box is passed true,
		// which makes it the part that reaches the player during attacks.
		var hand = Scenes.Obj ("momHand", new Vector3 (0, 0.6f, 0.8f), body, "MomHand");
		Scenes.Box (hand, new Vector3 (0.3f, 0.3f, 0.3f), true);
		// Parked at z = 100 so the key is out of the way until her death moves a copy into play.
		var key = Scenes.Obj ("MomKey", new Vector3 (0, 0, 100), null, "Key");
		Scenes.Box (key, new Vector3 (0.3f, 0.3f, 0.3f));
		var door = Scenes.Obj ("door", Vector3.zero, null, null, false);
		door.AddComponent<OpenDoorResetMom> ();
		var hearts = Wire<MomLifeSystem> (Scenes.Obj ("momHeartHolder", Vector3.zero, null, null, false));
		// The weapon waits at (5, 5, 0), away from her; the hit test brings it onto her for one
		// frame per hit.
		var weapon = Scenes.Obj ("playerVapen", new Vector3 (5, 5, 0), null, "playerVapen");
		Scenes.Box (weapon, new Vector3 (0.3f, 0.3f, 0.3f), true);
		// The field name and value pairs fill her references; the key spawn point is then moved to
		// (3, 1.5, 0.5), which the death test later taps to pick the key up.
		mom = Wire<MomWalk> (body, "momParent", body, "momHand", hand, "key", key, "door", door, "momHeartHolder", hearts.gameObject,
			"playerVapen", weapon, "footstepSoundHolder", Get ("Footsteps"));
		mom.keyPositionSpawn.transform.position = new Vector3 (3, 1.5f, 0.5f);
		mom.speed = 2;
	}

	[Fact]
	public void SheWaitsForHerTriggerThenChasesAttacksAndHerHandHurts ()
	{
		// Her trigger sits at x = 2.8, so she must not move for a full second before the player
		// walks into it.
		Zone<MomTrigger> (2.8f, "momScript", mom.gameObject);
		Host.Run (1);
		Assert.Equal (-6, mom.transform.position.x);
		Assert.False (Printed ("See Player!"));

		Walk ("PilRight", 1.2f);
		Assert.True (mom.okMoving);
		Host.Run (0.5f);
		// At speed 2 for 0.5 s she covers about one unit, from -6 to about -5; the -5.1 bound
		// leaves room for her start-up.
		Assert.True (mom.transform.position.x > -5.1f);
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: MomRoar 0.6");
		Assert.True (mom.momHeartHolder.activeSelf);
		Assert.Equal (2.5f, Control.forwardSpeed);
		Assert.True (mom.momAnim.animation.IsPlaying ("MomWalkAnim"));

		// Her walk and the player's meet after about 3.5 s; one or two hits leave the player's
		// health between 85 and 90, and she stops 0.75 to 0.86 units away.
		Host.Run (3.5f);
		Assert.True (Printed ("Mom Hitting Me!!!"));
		Assert.InRange (Health.health, 85, 90);
		Assert.True (mom.momAnim.animation.IsPlaying ("MomAttackAnim"));
		Assert.InRange (player.transform.position.x - mom.transform.position.x, 0.75f, 0.86f);
	}

	[Fact]
	public void FiveWeaponHitsKillHerSheDropsAKeyAndThePlayerIsFreed ()
	{
		Health.carryingVapen = true;
		var hearts = mom.momHeartHolder.GetComponent<MomLifeSystem> ();
		mom.momHeartHolder.SetActive (true);
		// Each hit puts the weapon on her for one frame, then moves it away and waits 0.5 s, so
		// every hit counts once as a new contact.
		for (int hit = 1; hit <= 5; hit++) {
			mom.playerVapen.transform.position = mom.transform.position;
			Host.Frame (Dt);
			mom.playerVapen.transform.position = new Vector3 (5, 5, 0);
			Host.Run (0.5f);
			if (hit == 1) {
				// One hit takes her health to 80 and darkens exactly the first heart.
				Assert.Equal (80, mom.health);
				Assert.Equal (hearts.heartDead, hearts.heart1.texture);
				Assert.NotEqual (hearts.heartDead, hearts.heart2.texture);
			}
		}
		Assert.True (mom.momIsDead);
		Assert.Equal (hearts.heartDead, hearts.heart4.texture);
		// After the fifth hit she is dead and the player's forward speed goes back to 1.7 from the
		// 2.5 used during the chase.
		Assert.Equal (1.7f, Control.forwardSpeed);
		Assert.False (mom.GetComponent<BoxCollider> ().enabled || mom.momHand.activeSelf || mom.playerVapen.activeSelf);
		Assert.True (mom.door.GetComponent<OpenDoorResetMom> ().momDead);
		Assert.True (Health.momDead && !Health.carryingVapen);

		Host.Run (2);
		Assert.True (Printed ("sound SoundEffects: MomDie 1"));
		// Tapping the screen point of her key spawn position picks up the dropped key, which the
		// key counter shows as "1".
		Scenes.Tap (Scenes.ScreenPoint (new Vector3 (3, 1.5f, 0.5f)));
		Host.Frame (Dt);
		Assert.Equal ("1", Get<GUIText> ("KeyCount").text);
		Host.Run (10);
		// Unity's bool conversion reports a destroyed object as false, so this checks she has
		// removed herself within ten seconds.
		Assert.False (mom);
	}

	[Fact]
	public void TheWeaponSwingsOnceAtATimeAndNotAgainstAWall ()
	{
		var button = Get<GUITexture> ("AttackButton");
		button.gameObject.SetActive (true);
		// Two Began touches in a row give only one swing sound, since an attack already in
		// progress blocks a second one.
		Touch (Scenes.Center (button), TouchPhase.Began);
		Touch (Scenes.Center (button), TouchPhase.Began);
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: SwingVapen 1");
		Assert.True (Control.playerAttackStop);
		Assert.True (Get<Animation> ("PlayerAnim").IsPlaying ("attack"));

		Host.Run (0.7f);
		// After the swing ends, a wall 0.6 units ahead must stop the next press from swinging at
		// all; the single-sound check still finds only the first swing.
		Scenes.Box (Scenes.Obj ("Wall", new Vector3 (0.6f, 0, 0), null, "Wall"), new Vector3 (0.2f, 4, 4));
		Host.Frame (Dt);
		Touch (Scenes.Center (button), TouchPhase.Began);
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: SwingVapen 1");
	}
}
