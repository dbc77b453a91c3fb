using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from a reset engine with the example's scene builders registered.</summary>
public abstract class GameTest
{
	protected const float Dt = Scenes.Dt;

	protected GameTest ()
	{
		Host.Reset ();
		Host.Echo = false;
		BetweenSceneScript.difficultyEasy = BetweenSceneScript.difficultyMedium = BetweenSceneScript.difficultyHard = false;
		Scenes.Register ();
	}

	protected static GameObject Get (string name) { return Scenes.Get (name); }
	protected static T Get<T> (string name) where T : Component { return Scenes.Get<T> (name); }

	/// <summary>Whether a line was printed since the given count of lines.</summary>
	protected static bool Printed (string line, int since = 0) { return Host.Lines.Skip (since).Contains (line); }

	/// <summary>A touch in a single phase, for one frame.</summary>
	protected static void Touch (Vector2 at, TouchPhase phase)
	{
		Host.SetTouches (new Touch (at, phase));
		Host.Frame (Dt);
	}

	/// <summary>
	/// Adds the script and wires each empty object field as a scene would: first from the given
	/// name-value pairs, then from the Scen1 object that plays that part or has the field's name, else with a new inactive
	/// object named after the field (a text one when the name speaks of text).
	/// </summary>
	protected static T Wire<T> (GameObject go, params object[] pairs) where T : Component, new()
	{
		var c = Scenes.Add<T> (go);
		var given = new Dictionary<string, object> ();
		for (int i = 0; i < pairs.Length; i += 2) given[(string)pairs[i]] = pairs[i + 1];
		foreach (var f in typeof(T).GetFields ()) {
			object value = given.ContainsKey (f.Name) ? given[f.Name] : null;
			if (value == null && (f.FieldType.IsValueType || f.GetValue (c) != null)) continue;
			var part = value as GameObject ?? Part (f.Name);
			if (f.FieldType == typeof(Transform)) value = part.transform;
			else if (f.FieldType == typeof(GUITexture)) value = part.GetComponent<GUITexture> () ?? part.AddComponent<GUITexture> ();
			else if (f.FieldType == typeof(GameObject)) value = part;
			else if (value == null) continue;
			f.SetValue (c, value);
		}
		return c;
	}

	static readonly Dictionary<string, string> parts = new Dictionary<string, string> {
		{ "player", "Player" }, { "playerControl", "Player" }, { "playerControll", "Player" }, { "Playerscript", "Player" },
		{ "healthHolder", "Player" }, { "vapenHolder", "Player" }, { "playerPosition", "PlayerPosition" },
		{ "target", "CameraFollow" }, { "blackFade", "BlackFade" }, { "soundEffectsHolder", "SoundEffects" },
		{ "soundeffectsHolder", "SoundEffects" }, { "soundEffectHolder", "SoundEffects" }, { "keyCountHolder", "KeyCount" },
		{ "rainSoundHolder", "Rain" }, { "gasSoundHolder", "GasSound" },
		{ "slendrina", "Slendrina" }, { "mom", "Mom" }, { "footstepHolder", "Footsteps" }, { "footstep", "Footsteps" },
		{ "pilLeft", "PilLeft" }, { "pilRight", "PilRight" }, { "animHolder", "PlayerAnim" }, { "playerAnim", "PlayerAnim" },
		{ "doorNotBlocked", "PickUp" }, { "knappHolder", "PickUp" }, { "checkStandInPos", "PickUp" },
	};

	static GameObject Part (string field)
	{
		if (parts.ContainsKey (field)) return Get (parts[field]);
		if (Get (field)) return Get (field);
		if (!field.ToLower ().Contains ("text")) {
			var go = Scenes.Obj (field, Vector3.zero, null, null, false);
			go.AddComponent<Animation> ();
			go.AddComponent<Renderer> ();
			go.AddComponent<AudioSource> ();
			return go;
		}
		var text = Scenes.Text (field);
		text.AddComponent<TextDisapear> ();
		return text;
	}

	/// <summary>A button with the given script, wired by Wire.</summary>
	protected static T ButtonWith<T> (params object[] pairs) where T : Component, new()
	{
		return Wire<T> (Scenes.Button (typeof(T).Name, 360, 100).gameObject, pairs);
	}

	/// <summary>ButtonWith and Zone for a script named at run time.</summary>
	protected static Component ButtonWith (string script, params object[] pairs) { return Generic ("ButtonWith", script, (object)pairs); }
	protected static Component Zone (string script, float x) { return Generic ("Zone", script, x, new object[0]); }

	static Component Generic (string method, string script, params object[] args)
	{
		var generic = typeof(GameTest).GetMethods (BindingFlags.NonPublic | BindingFlags.Static)
			.First (m => m.Name == method && m.IsGenericMethod);
		return (Component)generic.MakeGenericMethod (typeof(PickUpObjects).Assembly.GetType (script)).Invoke (null, args);
	}

	/// <summary>The scene's PickUpObjects, wired, with the holders it talks to carrying their scripts.</summary>
	protected static PickUpObjects PickUp (params object[] pairs)
	{
		var holders = new List<object> ();
		foreach (var h in new[] { typeof(electricLocker), typeof(SetGasPipeTriggerScript), typeof(OpenJailDoorTrigger),
			typeof(PlaceGunPowder), typeof(IsLighterReady), typeof(touchSafeDoor), typeof(pusselDoorScript), typeof(skelettRasarIhop) }) {
			var go = Scenes.Obj (h.Name, Vector3.zero, null, null, false);
			go.AddComponent (h);
			holders.Add (go);
		}
		string[] names = { "fuseTrigger", "pipeTrigger", "haveJailKeyHolder", "havegunPowderHolder", "haveLighterHolder",
			"safeDoorHolder", "pusselDoorHolder", "skelettKiller" };
		var all = new List<object> ();
		for (int i = 0; i < names.Length; i++) { all.Add (names[i]); all.Add (holders[i]); }
		all.AddRange (pairs);
		return Wire<PickUpObjects> (Get ("PickUp"), all.ToArray ());
	}

	/// <summary>A tappable thing in the room, in front of the camera.</summary>
	protected static GameObject Thing (string tag, float x, float y, float z = 0.5f)
	{
		var go = Scenes.Obj (tag + "Thing", new Vector3 (x, y, z), null, tag);
		Scenes.Box (go, new Vector3 (0.3f, 0.3f, 0.3f));
		go.AddComponent<Animation> ();
		return go;
	}

	/// <summary>A trigger zone with the script, wired by Wire, around the given x at the player's height.</summary>
	protected static T Zone<T> (float x, params object[] pairs) where T : Component, new()
	{
		var go = Scenes.Obj (typeof(T).Name + "Zone", new Vector3 (x, -0.338002f, 0));
		Scenes.Box (go, new Vector3 (1, 2, 2), true);
		return Wire<T> (go, pairs);
	}

	/// <summary>Walks with the arrow of that side for the given seconds.</summary>
	protected static void Walk (string arrow, float seconds) { Scenes.Hold (Get<GUITexture> (arrow), seconds); }

	/// <summary>Scen1 after its first frame.</summary>
	protected static GameObject StartScen1 ()
	{
		Host.LoadLevel ("Scen1");
		Host.Frame (Dt);
		return Get ("Player");
	}

	/// <summary>Scen1 past its intro: the player has control.</summary>
	protected static GameObject PlayScen1 ()
	{
		var player = StartScen1 ();
		Host.Run (4);
		Scenes.Tap (Get<GUITexture> ("Pil"));
		Host.Run (3);
		return player;
	}
}

/// <summary>Tests that start in Scen1 with the player in control.</summary>
public abstract class PlayingTest : GameTest
{
	protected readonly GameObject player;

	protected PlayingTest () { player = PlayScen1 (); }

	protected SidescrollControl Control { get { return player.GetComponent<SidescrollControl> (); } }
	protected PlayerHealthOwn Health { get { return player.GetComponent<PlayerHealthOwn> (); } }
	protected Vector3 Where { get { return Get ("PlayerPosition").transform.position; } }
}
