/*
 * Runs the story events in order: meeting the girl, who talks and then joins the player; opening
 * the jail with its key; and the ending, in which gunpowder and lighter start an explosion and a
 * timed final scene that returns to the menu. Each test wires a trigger zone and the button that
 * acts there, walks the player in and out, and steps the host through the timed sequence. The
 * zones also check that an item or button is used only where it belongs.
 */
using UnityEngine;
using Xunit;

/// <summary>Meeting the girl, the jail, the ending.</summary>
public class StoryTests : PlayingTest
{
	[Fact]
	public void TheGirlTalksThenJoinsThePlayer ()
	{
		var meet = Zone<MeetGirlTrigger> (1.5f);
		// The meeting script is its own trigger object, so it is the trigger that gets removed at
		// the end.
		meet.trigger = meet.gameObject;
		var girl = Scenes.Obj ("Girl", new Vector3 (6, 0, 0), null, "girl");
		Scenes.Box (girl, new Vector3 (0.4f, 1, 0.4f));
		Walk ("PilRight", 1);
		// Entering the zone takes control and the left arrow away and shows the lighter.
		Assert.False (Control.enabled || Get ("PilLeft").activeSelf);
		Assert.True (meet.lighter.activeSelf);
		Host.Run (1.1f);
		Assert.True (meet.playerText1.activeSelf);
		// The talk lasts about 32.6 s from entry, and only then does the girl start walking to the
		// player.
		Host.Run (31.5f);
		Assert.True (meet.girlAnimHolder.animation.IsPlaying ("GirlWalkToPlayer"));
		Assert.False (meet.girlOnPlayer.activeSelf);

		// Joining is decided by contact: the girl is moved onto the player at x = 1.5, and one
		// frame later she is shown with the player and control returns.
		girl.transform.position = new Vector3 (1.5f, 0, 0);
		Host.Frame (Dt);
		Assert.True (meet.girlOnPlayer.activeSelf && Control.enabled && Get ("PilLeft").activeSelf);
		Host.Frame (Dt);
		// One frame after joining, the trigger and the girl's parent object are both destroyed.
		Assert.False (meet || meet.girlParent);
	}

	[Fact]
	public void TheJailKeyWorksOnlyAtTheJailDoor ()
	{
		var door = Zone<OpenJailDoorTrigger> (1.5f);
		// The key button takes the player to x = 20, z = 3, and stands in as its own jail key
		// icon.
		var use = ButtonWith<UseJailKey> ("JailKeyTrigger", door.gameObject, "playerX", 20f, "playerZ", 3f);
		use.jailKeyTexture = use.gameObject;
		use.gameObject.SetActive (false);
		PickUp ("haveJailKeyHolder", door.gameObject, "jailKeyTexture", use.gameObject);
		Walk ("PilRight", 1);
		// The key text shows only while the player is in the jail door's zone; walking back out
		// hides it.
		Assert.True (door.textHolderJailKey.activeSelf);
		Walk ("PilLeft", 1);
		Assert.False (door.textHolderJailKey.activeSelf);

		Scenes.Tap (Thing ("jailKey", 3, 1.5f));
		Assert.True (door.haveJailKey && use.gameObject.activeSelf);
		Scenes.Tap (use.guiTexture);
		// Using the key outside the zone leaves the player at x = 0.
		Assert.Equal (0, Where.x);
		Walk ("PilRight", 1);
		Assert.Equal (door.JailKeyOn, door.JailKey.texture);
		// The ghost is hidden first, so activating it can be seen as the use of the key.
		use.slendrina.SetActive (false);
		Scenes.Tap (use.guiTexture);
		Assert.True (use.slendrina.activeSelf);
		Host.Run (0.6f);
		// About 0.6 s after the key is used, the player is at x = 20 with control back, and both
		// the door trigger and the button have been destroyed.
		Assert.Equal (20, Where.x);
		Assert.True (use.doorTrigger.activeSelf && Control.enabled);
		Assert.False (door || use);
	}

	[Fact]
	public void GunpowderAndLighterBlowTheWayOpenAndTheEndingReturnsToTheMenu ()
	{
		var place = Zone<PlaceGunPowder> (1.5f);
		var barrel = Scenes.Obj ("PlacedBarrel", Vector3.zero, null, null, false);
		var powder = Wire<UseGunPowder> (place.gunPowder.gameObject, "gunPowderTrigger", place.gameObject, "gunPowder", barrel,
			"gunPowderTexture", place.gunPowder.gameObject);
		// The powder and lighter buttons are placed at (600, 100) and (360, 100) so their taps
		// don't overlap.
		place.gunPowder.pixelInset = new Rect (600, 100, 80, 60);
		var ready = Zone<IsLighterReady> (1.5f);
		var camera = Scenes.Obj ("EndCamera", Vector3.zero, null, null, false);
		camera.AddComponent<Camera> ().orthographicSize = 3;
		camera.AddComponent<Animation> ();
		var steps = Scenes.Sound<FootstepsEnd> ("EndSteps");
		steps.fadeSpeed = 0.1f;
		var blow = Wire<EndBlowUp> (Scenes.Obj ("Ending", Vector3.zero), "endCameraAnim", camera, "soundEffectsHolder",
			Scenes.Sound<ExplosionSound> ("ExplosionSounds").gameObject, "footstepsHolder", steps.gameObject, "barrel", barrel);
		// A short timer size of 0.2 is set on the ending.
		blow.timerSize = 0.2f;
		var lighter = Wire<UseLighter> (ready.Lighter.gameObject, "lighterTexture", ready.Lighter.gameObject, "lighterTrigger", ready.gameObject,
			"endCamera", camera, "explosionHolder", blow.gameObject);
		ready.Lighter.pixelInset = new Rect (360, 100, 80, 60);
		PickUp ("havegunPowderHolder", place.gameObject, "gunPowder", place.gunPowder.gameObject,
			"haveLighterHolder", ready.gameObject, "lighter", ready.Lighter.gameObject);
		// Both buttons start hidden, and picking up their items shows them.
		place.gunPowder.gameObject.SetActive (false);
		ready.Lighter.gameObject.SetActive (false);

		Scenes.Tap (Thing ("gunpowder", 3, 1.5f));
		Scenes.Tap (Thing ("lighter", 4, 1.5f));
		Assert.True (powder.gameObject.activeSelf && lighter.gameObject.activeSelf);
		Walk ("PilRight", 1);
		Assert.Equal (place.gunPowderOn, place.gunPowder.texture);
		// The powder is usable only once the player stands in its zone, where its icon switches to
		// the "on" texture; placing it shows the barrel, and the zone is removed on the next
		// frame.
		Scenes.Tap (place.gunPowder);
		Assert.True (barrel.activeSelf);
		Assert.True (Printed ("sound SoundEffects: BarrelDrop 1"));
		Host.Frame (Dt);
		Assert.False (place);

		Scenes.Tap (ready.Lighter);
		Scenes.Tap (ready.Lighter);
		Host.Run (0.3f);
		// A second tap on the lighter plays no second sound; lighting takes away control and
		// switches off both the button and the zone's collider.
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: UseLighter 1");
		Assert.True (lighter.fuseOn.activeSelf);
		Assert.False (Control.enabled || ready.Lighter.enabled || ready.GetComponent<BoxCollider> ().enabled);
		// About two seconds after lighting, the end camera is on with its animation and the barrel
		// is destroyed.
		Host.Run (1.7f);
		Assert.True (camera.activeSelf);
		Assert.True (camera.animation.IsPlaying ("EndCameraAnim"));
		Assert.False (barrel);
		// The explosion comes 7 s later and hides the mountain, and 3 s after that the player is
		// back with footsteps playing.
		Host.Run (7);
		Assert.True (blow.explosion.activeSelf && !blow.mountain.activeSelf);
		Assert.True (Printed ("sound ExplosionSounds: explosionSound 0.7"));
		Host.Run (3);
		Assert.True (player.activeSelf && steps.audio.isPlaying);
		Host.Run (19);
		Assert.True (blow.TheEndText.activeSelf && blow.ghostHand.activeSelf);
		// 19 s later the end text and the ghost hand show, the camera's size has shrunk from 3 to
		// about 1, and the steps have faded to silence at the 0.1 fade speed.
		Assert.InRange (camera.GetComponent<Camera> ().orthographicSize, 0.98f, 1);
		Assert.Equal (0, steps.audio.volume);
		Host.Run (8.8f);
		Assert.False (blow.TheEndText.activeSelf);
		// 39.8 s after lighting, the game is still in Scen1; 0.3 s later, at 40.1 s, it has loaded
		// the menu.
		Assert.Equal ("Scen1", Application.loadedLevelName);
		Host.Run (0.3f);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}
