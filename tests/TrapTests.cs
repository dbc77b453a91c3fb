/*
 * Covers traps and scares, which fire on entry or on a timer. One-shot triggers must ignore
 * anything but the player, fire once with a sound, and remove themselves. Damage traps are checked
 * through the player's health: the axe hits once, while the cat and the flying ghost hurt again on
 * each entry. Longer scares take control away for a time and then give it back. Scare objects that
 * destroy themselves are checked against their lifetimes.
 */
using UnityEngine;
using Xunit;

/// <summary>Traps and scares.</summary>
public class TrapTests : PlayingTest
{
	[Theory]
	[InlineData ("AxeTraptrigger", "axe")]
	[InlineData ("BatTrigger", "bats")]
	[InlineData ("RatTrigger", "rat")]
	[InlineData ("HandWindowtrigger", "hand")]
	[InlineData ("ActivateTrigger", "trigger")]
	[InlineData ("WindowCloseScript", "WindowAnim")]
	[InlineData ("SlendrinaWindow", "slendrinaWindowAnim")]
	public void AOneShotTriggerFiresOnceAndOnlyForThePlayer (string script, string field)
	{
		// The trigger script is created by name, and the field it acts on is read by reflection,
		// so one test covers all seven scripts.
		var zone = Zone (script, 1.5f);
		var shown = (GameObject)zone.GetType ().GetField (field).GetValue (zone);
		// An untagged box inside the zone must not fire it, since only the player counts; the log
		// length is marked afterwards so quiet can be checked.
		Scenes.Box (Scenes.Obj ("Stranger", new Vector3 (1.5f, 0, 0)), new Vector3 (0.2f, 0.2f, 0.2f));
		Host.Run (0.5f);
		int quiet = Host.Lines.Count;
		// The two window scripts animate their object instead of showing it, so each is checked
		// with its own clip name.
		Assert.False (shown.activeSelf || shown.animation.IsPlaying (field == "WindowAnim" ? "WindowRoom4" : "SlendrinaWindow"));

		Walk ("PilRight", 1);
		Assert.True (shown.activeSelf || shown.animation.IsPlaying ("WindowRoom4") || shown.animation.IsPlaying ("SlendrinaWindow"));
		if (script != "ActivateTrigger")
			Assert.Contains (Host.Lines.GetRange (quiet, Host.Lines.Count - quiet), l => l.StartsWith ("sound SoundEffects:"));
		Host.Run (2.1f);
		// About two seconds after firing, the trigger destroys itself, so it can't fire again.
		Assert.False (zone);
	}

	[Fact]
	public void TheAxeHurtsOnce ()
	{
		var axe = Zone<AxeTrap> (1.5f);
		// The trap is its own collider object and starts inactive; the axe trigger switches it on
		// when the player enters.
		axe.axeCollider = axe.gameObject;
		axe.gameObject.SetActive (false);
		Zone<AxeTraptrigger> (1.5f, "axe", axe.gameObject);
		Walk ("PilRight", 1);
		// One hit leaves health between 57 and 58, and the collider is turned off so going back in
		// does no more damage.
		Assert.InRange (Health.health, 57, 58);
		Assert.False (axe.GetComponent<BoxCollider> ().enabled);
		Walk ("PilLeft", 1);
		Walk ("PilRight", 1);
		Assert.InRange (Health.health, 57, 58);

	}

	[Fact]
	public void TheCatAndTheFlyingGhostHurtOnEveryEntry ()
	{
		Zone<CatAttack> (-1.5f, "damage", 10f);
		Zone<flySlendrina> (-1.5f, "damage", 5f);
		// Going left, right and left again enters both zones twice; at 10 plus 5 per entry, health
		// ends near 60.
		Walk ("PilLeft", 1.1f);
		Walk ("PilRight", 1.1f);
		Walk ("PilLeft", 1.1f);
		Assert.InRange (Health.health, 59.9f, 60.1f);
	}

	[Fact]
	public void TheSkeletonIsSeenOnceThenCollapsesAndLeavesAKey ()
	{
		// The key waits at z = 100 and appears as a "(Clone)" copy only when the skeleton
		// collapses.
		var skeleton = Scenes.Obj ("Skeleton", new Vector3 (3, -0.338002f, 0), null, "Skelett");
		Scenes.Box (skeleton, new Vector3 (0.6f, 2, 0.6f), true);
		skeleton.AddComponent<Animation> ();
		var key = Scenes.Obj ("SkeletonKey", new Vector3 (0, 0, 100), null, "Key");
		var killer = Wire<skelettRasarIhop> (Scenes.Obj ("SkeletonKiller", Vector3.zero), "skelett", skeleton, "key", key);
		// Assigning the skeleton to the control and the killer to the player's collision script
		// lets the player see the skeleton and be hit by it.
		Control.skelett = skeleton;
		Control.skelettwalk = killer.skelettKropp;
		player.GetComponent<CollideWithSkelett> ().skelettKiller = killer.gameObject;
		Host.Run (0.5f);
		// Within 0.5 s the player sees the skeleton once: one sighting sound, and the skeleton
		// starts walking forward.
		Assert.Single (Host.Lines, l => l.StartsWith ("sound SoundEffects: skelettSeeSound"));
		Assert.True (skeleton.animation.IsPlaying ("SkelettForwardAnim2"));

		// Moving the skeleton onto the player, who is at the origin, makes them touch: one hit
		// leaves health between 57 and 58, the collider and the body's animation turn off, and the
		// key copy appears.
		skeleton.transform.position = new Vector3 (0.5f, -0.338002f, 0);
		Host.Frame (Dt);
		Assert.InRange (Health.health, 57, 58);
		Assert.False (skeleton.GetComponent<BoxCollider> ().enabled || killer.skelettKropp.animation.enabled);
		Assert.True (GameObject.Find ("SkeletonKey(Clone)"));
		Host.Run (0.8f);
		Assert.True (Printed ("sound SoundEffects: skelettDie 0.5"));
		Host.Run (7);
		// The death sound plays within 0.8 s, and about 7 s later the skeleton and its killer have
		// both been removed.
		Assert.False (skeleton || killer);
	}

	[Fact]
	public void TheDollSceneHoldsThePlayerThenShowsTheKey ()
	{
		var doll = Zone<DollAndBloodTrigger> (1.5f);
		doll.doll.SetActive (true);
		Walk ("PilRight", 1);
		// Entering the zone holds the player standing idle with control off.
		Assert.False (Control.enabled);
		Assert.True (Get<Animation> ("PlayerAnim").IsPlaying ("Idle"));
		Host.Run (0.7f);
		// The first doll is swapped for the second at about 0.7 s, control returns at about 3.5 s,
		// and the key shows at about 5.6 s, when the trigger has also destroyed itself.
		Assert.True (doll.doll2.activeSelf && !doll.doll.activeSelf);
		Host.Run (2.8f);
		Assert.True (Control.enabled);
		Host.Run (2.1f);
		Assert.True (doll.key.activeSelf);
		Assert.False (doll);
	}

	[Fact]
	public void ThePlayerFallsThroughTheFloorAndStandsUpBelow ()
	{
		// The fall destination is x = 20, z = 3.
		var fall = Zone<PlayerFalls> (1.5f, "playerX", 20f, "playerZ", 3f);
		Walk ("PilRight", 1);
		// On entry the player is hidden behind the falling figure and the left arrow is hidden
		// too.
		Assert.False (player.activeSelf);
		Assert.True (fall.playerFalls.activeSelf);
		Assert.False (Get ("PilLeft").activeSelf);
		Host.Run (1.6f);
		Assert.Equal (20, Where.x);
		// At 1.6 s the player is at x = 20 with the standing figure and falling dirt shown, and
		// the falling flag is cleared.
		Assert.True (fall.playerStands.activeSelf && fall.dirtFalling.activeSelf);
		Assert.False (fall.playerHasFalling);
		Host.Run (4);
		// About 4 s later the real player and the left arrow are back and the flashlight is on.
		Assert.True (player.activeSelf && Get ("PilLeft").activeSelf && fall.flashLight.activeSelf);
		Assert.False (fall.playerStands.activeSelf);
	}

	[Fact]
	public void ScaresRemoveThemselvesInTime ()
	{
		var hand = Scenes.Add<destroyGhostHand> (Scenes.Obj ("GhostHand", Vector3.zero)).gameObject;
		var dirt = Scenes.Add<destroyDirt> (Scenes.Obj ("Dirt", Vector3.zero)).gameObject;
		var cat = Scenes.Add<destroyCat> (Scenes.Obj ("Cat", Vector3.zero)).gameObject;
		var fly = Scenes.Add<slendrinaFlyDestroy> (Scenes.Obj ("FlyingGhost", Vector3.zero)).gameObject;
		// The ghost hand lives between 1.9 and 2.1 s.
		Host.Run (1.9f);
		Assert.True (hand);
		Host.Run (0.2f);
		Assert.False (hand);
		Host.Run (3);
		Assert.False (dirt);
		// The dirt is gone by 5.1 s, the cat and the flying ghost live past that time, and both
		// are gone by 15.1 s.
		Assert.True (cat && fly);
		Host.Run (10);
		Assert.False (cat || fly);
	}
}
