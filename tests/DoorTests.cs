/*
 * Tests doors and passages: trigger zones that show buttons or messages, passages that fade the
 * screen and move the player, locked doors that spend a key once, and jammed doors that open only
 * after a pickup. Door scripts are built with ButtonWith and given their fields as name-value
 * pairs, with playerX and playerZ setting where the player ends up. AssertMovedThrough holds the
 * fade-and-move timeline that every passage test shares.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Doors and passages, locked doors, jammed doors.</summary>
public class DoorTests : PlayingTest
{
	void AssertMovedThrough ()
	{
		// About 0.4 s after the tap the screen is darkening and control is off; by 0.6 s the
		// player stands at x = 20, z = 3 with control back; by 1.1 s the fade has mostly cleared.
		Host.Run (0.4f);
		Assert.True (Get<GUITexture> ("BlackFade").color.a > 0.3f);
		Assert.False (Control.enabled);
		Host.Run (0.2f);
		Assert.Equal (new Vector3 (20, -1.338002f, 3).ToString (), Where.ToString ());
		Assert.True (Control.enabled);
		Host.Run (0.5f);
		Assert.True (Get<GUITexture> ("BlackFade").color.a < 0.2f);
	}

	/// <summary>A door button shown and hidden by a trigger around the player, as in a scene.</summary>
	static GUITexture DoorWith (string script, params object[] pairs)
	{
		var door = ButtonWith (script, pairs);
		Zone<DoorTriggerCollider> (0, "doorButton", door.gameObject);
		// The frame lets the trigger around the player run once, so the door button is shown
		// before a test taps it.
		Host.Frame (Dt);
		return door.GetComponent<GUITexture> ();
	}

	[Theory]
	[InlineData ("DoorTriggerCollider", "doorButton")]
	[InlineData ("TriggerSkop", "openButton")]
	[InlineData ("textTrigger", "textHolderDoorLocked")]
	[InlineData ("grindTrigger", "textHolderDoorLocked")]
	[InlineData ("JamedDoor", "textHolderDoorLocked")]
	public void WhatATriggerShowsStaysOnlyWhileThePlayerStandsInIt (string script, string shown)
	{
		// The trigger is placed ahead of the player, so the first 1.5 s walk ends inside it and
		// the second carries the player past it.
		var c = Zone (script, 3);
		// The shown object is read by reflection from the public field named in the data row, so
		// one test covers scripts whose field names differ.
		var thing = (GameObject)c.GetType ().GetField (shown).GetValue (c);
		Walk ("PilRight", 1.5f);
		Assert.True (thing.activeSelf);
		Walk ("PilRight", 1.5f);
		Assert.False (thing.activeSelf);
		// Only the jammed door plays its sound on entry; for every other script that line must be
		// absent.
		Assert.Equal (script == "JamedDoor", Printed ("sound SoundEffects: JamedDoor 1"));
	}

	[Theory]
	[InlineData ("OpenDoor2")]
	[InlineData ("JustOpenDoor")]
	[InlineData ("OpenDoorActivateSlendrina")]
	[InlineData ("OpenDoorActivateSlendrina2")]
	[InlineData ("OpenDoorChangeSound")]
	[InlineData ("OpenDoorResetMom")]
	[InlineData ("OpenDoorStartGas")]
	[InlineData ("OpenDoorStopGas")]
	[InlineData ("OpenFullVersionDoor")]
	[InlineData ("OpenJailDoor")]
	[InlineData ("GoStairs")]
	[InlineData ("GoStairsAndVolumeChange")]
	[InlineData ("ClimbLadder")]
	[InlineData ("CrawlHole")]
	[InlineData ("HissNer")]
	public void TappingAPassageFadesAndMovesThePlayer (string script)
	{
		// Scripts that take a hissHasPower field are given this object, whose flag is already set.
		var power = Scenes.Add<GameControls> (Scenes.Obj ("Power", Vector3.zero));
		power.hissHasPower = true;
		// Mom starts at local x = 0 so that OpenDoorResetMom's move to -11.67169 can be told
		// apart.
		Get ("Mom").transform.localPosition = Vector3.zero;
		// The gas sound runs before every script except the one that starts it, so scripts that
		// stop it can be checked and the rest must leave it playing.
		if (script != "OpenDoorStartGas") Get<AudioSource> ("GasSound").Play ();
		// Slendrina starts inactive only for the scripts that activate her.
		Get ("Slendrina").SetActive (!script.StartsWith ("OpenDoorActivateSlendrina"));
		// The pairs give x = 20 and z = 3 as the destination AssertMovedThrough checks, and a rain
		// volume of 0.5 for the scripts that set it.
		var door = DoorWith (script, "playerX", 20f, "playerZ", 3f, "rainVolume", 0.5f, "hissHasPower", power.gameObject);
		// Only lines printed after the tap are searched for a door sound.
		int since = Host.Lines.Count;
		Scenes.Tap (door);
		AssertMovedThrough ();
		Assert.Contains (Host.Lines.Skip (since), l => l.StartsWith ("sound SoundEffects:"));

		var rain = Get<AudioSource> ("Rain");
		bool gasOn = Get<AudioSource> ("GasSound").isPlaying;
		switch (script) {
		case "OpenDoorActivateSlendrina":
		case "OpenDoorActivateSlendrina2": Assert.True (Get ("Slendrina").activeSelf); break;
		case "OpenDoorChangeSound": Assert.Equal ("cricker", rain.clip.name); Assert.Equal (0.5f, rain.volume); break;
		case "OpenDoorResetMom": Assert.Equal (-11.67169f, Get ("Mom").transform.localPosition.x); break;
		case "OpenDoorStopGas": Assert.False (gasOn); break;
		case "GoStairsAndVolumeChange": Assert.Equal (0.5f, rain.volume); break;
		case "HissNer": Assert.Equal (0, rain.volume); break;
		default: Assert.True (gasOn); break;
		}
	}

	[Theory]
	[InlineData ("OpenLockedDoor")]
	[InlineData ("OpenLockedDoorActivateSlendrina")]
	[InlineData ("OpenLockedDoorStopGas")]
	[InlineData ("OpenLockedFrontDoor")]
	public void ALockedDoorTakesOneKeyAndThenStaysOpen (string script)
	{
		var door = DoorWith (script, "playerX", 20f, "playerZ", 3f);
		var keys = Get<keyCounter> ("KeyCount");
		// With no key the tap shows the locked message and plays its sound, and the player stays
		// at x = 0.
		Scenes.Tap (door);
		Host.Run (1);
		Assert.True (Get ("textHolderDoorLocked").activeSelf);
		Assert.True (Printed ("sound SoundEffects: doorLockedSound 1"));
		Assert.Equal (0, keys.keys);
		Assert.Equal (0, Where.x);

		// With two keys the door spends exactly one; the later pass with zero keys shows it stays
		// open afterwards.
		keys.keys = 2;
		Get ("Slendrina").SetActive (false);
		Get<AudioSource> ("GasSound").Play ();
		Scenes.Tap (door);
		AssertMovedThrough ();
		Assert.Equal (1, keys.keys);
		Assert.Equal (script == "OpenLockedDoorActivateSlendrina" || script == "OpenLockedFrontDoor", Get ("Slendrina").activeSelf);
		Assert.Equal (script != "OpenLockedDoorStopGas", Get<AudioSource> ("GasSound").isPlaying);
		// Only the front door changes the rain, to 0.4.
		Assert.Equal (script == "OpenLockedFrontDoor" ? 0.4f : 1, Get<AudioSource> ("Rain").volume);

		keys.keys = 0;
		// The player goes back to the origin for a frame so that the door button can be used
		// again.
		Get ("PlayerPosition").transform.position = Vector3.zero;
		Host.Frame (Dt);
		Scenes.Tap (door);
		AssertMovedThrough ();
		Assert.Equal (0, keys.keys);
	}

	[Theory]
	[InlineData ("OpenJamedDoor")]
	[InlineData ("OpenJamedDoor2")]
	public void AJammedDoorOpensOnlyOnceTheRodIsPulled (string script)
	{
		// This door has no trigger zone around it, so its button is tapped directly.
		var door = ButtonWith (script, "playerX", 20f, "playerZ", 3f).GetComponent<GUITexture> ();
		Scenes.Tap (door);
		Host.Run (1);
		Assert.True (Get ("textHolderDoorBlocked").activeSelf);
		Assert.True (Printed ("sound SoundEffects: JamedDoor 1"));
		Assert.Equal (0, Where.x);

		// Taking spett activates doorTrigger, after which the same tap that failed before moves
		// the player through.
		PickUp ();
		Scenes.Tap (Thing ("spett", 3, 1.5f));
		Assert.True (Get ("doorTrigger").activeSelf);
		Scenes.Tap (door);
		AssertMovedThrough ();
	}
}
