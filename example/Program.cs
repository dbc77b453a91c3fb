// The example: it does the engine host's part for the game's opening. It builds in code the
// objects that the "Menu" and "Scen1" scenes hold, wired through the scripts' public fields as a
// scene wires them, then feeds touches and runs frames, printing the engine's lines and one line
// per step. Sounds, animations and pictures are blank placeholders named after their fields.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds both scenes and drives input for Main. Its only state is the named map, which Obj fills
/// and Get reads. Register must run after Host.Reset, which forgets scene builders, and before
/// Host.LoadLevel names a scene.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Every helper passes this to Host.Frame, so a Tap takes two frames (0.1 s) and Hold adds a
	/// Began frame and an Ended frame around its Stationary ones.
	/// </summary>
	public const float Dt = 0.05f;
	/// <summary>
	/// A later object with the same name takes over the entry, so after Scen1 loads, Get("Main
	/// Camera") gives Scen1's camera. Only Register empties the map, so names built by an earlier
	/// level stay in it after that level is swapped out.
	/// </summary>
	static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject> ();

	/// <summary>An object the builders made, active or not, or null.</summary>
	public static GameObject Get (string name)
	{
		GameObject go;
		// An unknown name leaves go null, so Get returns null and Get<T> below throws
		// NullReferenceException when it calls GetComponent on it.
		named.TryGetValue (name, out go);
		return go;
	}
	public static T Get<T> (string name) where T : Component { return Get (name).GetComponent<T> (); }

	public static void Register ()
	{
		// This clears only this class's map; Host.Reset is what empties the builders and the
		// objects themselves.
		named.Clear ();
		// Each builder runs when Host swaps to that level name, either from Host.LoadLevel or at
		// the end of a Host.Frame that left a pending level.
		Host.RegisterScene ("Menu", BuildMenu);
		Host.RegisterScene ("Scen1", BuildScen1);
	}

	public static GameObject Obj (string name, Vector3 position, GameObject parent = null, string tag = null, bool active = true)
	{
		var go = new GameObject (name);
		if (parent != null) go.transform.parent = parent.transform;
		// The position is set after parenting, so it is local to parent when one is given and a
		// world position otherwise. SetActive comes last, and the object is registered by name
		// whatever the active flag.
		go.transform.localPosition = position;
		if (tag != null) go.tag = tag;
		go.SetActive (active);
		named[name] = go;
		return go;
	}

	/// <summary>Adds the component and gives each empty sound or picture field a blank one named after it.</summary>
	public static T Add<T> (GameObject go) where T : Component, new()
	{
		// Reuses a T already on the object, so calling Add twice returns one instance. Only public
		// instance fields typed exactly AudioClip or Texture2D are filled, and only while still
		// null, so a value from a field initializer is kept.
		var c = go.GetComponent<T> () ?? go.AddComponent<T> ();
		foreach (var f in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			// For example, a public AudioClip field named hit gets a clip named hit; a Texture2D
			// field gets a 1x1 texture named the same way.
			if (f.FieldType == typeof(AudioClip) && f.GetValue (c) == null) f.SetValue (c, new AudioClip { name = f.Name });
			if (f.FieldType == typeof(Texture2D) && f.GetValue (c) == null) f.SetValue (c, new Texture2D (1, 1) { name = f.Name });
		}
		return c;
	}

	public static T Sound<T> (string name) where T : Component, new()
	{
		// Each sound script gets its own root object carrying an AudioSource, and callers pass
		// that object as other scripts' holder fields; Main reads the isPlaying of the Footsteps
		// AudioSource.
		var go = Obj (name, Vector3.zero);
		go.AddComponent<AudioSource> ();
		return Add<T> (go);
	}

	public static GUITexture Button (string name, float x, float y, GameObject parent = null, bool active = true)
	{
		var g = Obj (name, Vector3.zero, parent, null, active).AddComponent<GUITexture> ();
		// Every button is an 80x60 pixel box whose lower-left corner is (x, y) on the 800x480
		// screen that Host.Reset sets; Play at (360, 260) spans x 360 to 440 and y 260 to 320.
		g.pixelInset = new Rect (x, y, 80, 60);
		return g;
	}

	public static GameObject Text (string name, GameObject parent = null, bool active = false)
	{
		// Unlike Obj, texts default to hidden; only Title and KeyCount are built shown.
		var go = Obj (name, Vector3.zero, parent, null, active);
		go.AddComponent<GUIText> ();
		return go;
	}

	public static BoxCollider Box (GameObject go, Vector3 size, bool trigger = false)
	{
		var box = go.AddComponent<BoxCollider> ();
		box.size = size;
		// Host pairs two colliders for trigger messages only when at least one has isTrigger set,
		// so solid boxes such as Floor and Key never raise them against each other.
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// Assumes the 80x60 size that Button gives, so a Tap on Play lands at (400, 290); for
	/// BlackScreen, resized to 800x480, it still gives (40, 30).
	/// </summary>
	public static Vector2 Center (GUITexture g) { return new Vector2 (g.pixelInset.x + 40, g.pixelInset.y + 30); }

	/// <summary>Where a world point shows on the screen through the (unrotated) main camera.</summary>
	public static Vector2 ScreenPoint (Vector3 world)
	{
		var cam = Camera.main;
		Vector3 d = world - cam.transform.position;
		// h is half the view's height in world units and w is half its width by the screen's
		// aspect. With Scen1's size 3 on 800x480, w is 5, so a point 2.5 units right of the camera
		// and level with it maps to (1.5 / 2 * 800, 1 / 2 * 480) = (600, 240). Depth plays no
		// part.
		float h = cam.orthographicSize, w = h * Screen.width / Screen.height;
		return new Vector2 ((d.x / w + 1) / 2 * Screen.width, (d.y / h + 1) / 2 * Screen.height);
	}

	/// <summary>A finger that touches down and lifts, one frame each.</summary>
	public static void Tap (Vector2 at)
	{
		// Host.Frame clears the touches at its end, so each phase is seen for exactly the one
		// frame after it is set.
		Host.SetTouches (new Touch (at, TouchPhase.Began));
		Host.Frame (Dt);
		Host.SetTouches (new Touch (at, TouchPhase.Ended));
		Host.Frame (Dt);
	}
	public static void Tap (GUITexture g) { Tap (Center (g)); }
	public static void Tap (GameObject worldObject) { Tap (ScreenPoint (worldObject.transform.position)); }

	/// <summary>Touches the button and keeps the finger on it for the given seconds, then lifts it.</summary>
	public static void Hold (GUITexture g, float seconds)
	{
		Host.SetTouches (new Touch (Center (g), TouchPhase.Began));
		Host.Frame (Dt);
		// Runs about seconds / Dt Stationary frames: 20 for one second, give or take one from
		// float rounding. Each frame re-sets the touch because Host.Frame clears it.
		for (float t = 0; t < seconds; t += Dt) {
			Host.SetTouches (new Touch (Center (g), TouchPhase.Stationary));
			Host.Frame (Dt);
		}
		Host.SetTouches (new Touch (Center (g), TouchPhase.Ended));
		Host.Frame (Dt);
	}

	public static void BuildMenu ()
	{
		// Only StartMenu and its four buttons start active. Each button script is handed, through
		// its public fields, the menu roots, its sibling buttons and the shared MenuSounds object.
		Obj ("Main Camera", new Vector3 (0, 0, -10), null, "MainCamera").AddComponent<Camera> ();
		var sounds = Sound<SoundEffectsMenu> ("MenuSounds").gameObject;
		Add<BetweenSceneScript> (Obj ("BetweenScene", Vector3.zero));
		Add<GuiTextSize> (Text ("Title", null, true)).fontSize = 20;

		var startMenu = Obj ("StartMenu", Vector3.zero);
		// Inactive, so Host gives the scripts under it no Awake, Start or Update until it is
		// activated; hiding a root this way covers every button parented to it.
		var difficultyMenu = Obj ("DifficultyMenu", Vector3.zero, null, null, false);
		var helpMenu = Obj ("HelpMenu", Vector3.zero, null, null, false);
		// Play and Medium share (360, 260), and Help and Back share (100, 60), under different
		// roots; at any moment only the scripts under the active root get Update from Host.
		var play = Button ("Play", 360, 260, startMenu);
		var quit = Button ("Quit", 360, 60, startMenu);
		var web = Button ("MoreGames", 620, 60, startMenu);
		var help = Button ("Help", 100, 60, startMenu);

		var p = Add<PressPlay> (play.gameObject);
		p.StartMenu = startMenu; p.DifficultyMenu = difficultyMenu; p.ljudHolder = sounds;
		Add<PressQuitButton> (quit.gameObject).ljudHolder = sounds;
		Add<MoreGamesButton> (web.gameObject);
		var h = Add<PressHelpButton> (help.gameObject);
		h.HelpMenu = helpMenu; h.PlayButton = play.gameObject; h.QuitButton = quit.gameObject;
		h.WebButton = web.gameObject; h.HelpButton = help.gameObject; h.ljudHolder = sounds;
		var c = Add<CloseHelpMenu> (Button ("CloseHelp", 700, 400, helpMenu).gameObject);
		c.HelpMenu = helpMenu; c.PlayButton = play.gameObject; c.QuitButton = quit.gameObject;
		c.WebButton = web.gameObject; c.HelpButton = help.gameObject; c.ljudHolder = sounds;

		var easy = Button ("Easy", 360, 340, difficultyMenu);
		var medium = Button ("Medium", 360, 260, difficultyMenu);
		var hard = Button ("Hard", 360, 180, difficultyMenu);
		var back = Button ("Back", 100, 60, difficultyMenu);
		// A hidden child of DifficultyMenu that all three difficulty scripts receive; Main prints
		// its activeSelf after the Medium tap.
		var loading = Text ("LoadingText", difficultyMenu);
		var e = Add<PressEasyButton> (easy.gameObject);
		e.easyButton = easy.gameObject; e.mediumButton = medium.gameObject; e.hardButton = hard.gameObject;
		e.backButton = back.gameObject; e.loadingText = loading; e.ljudHolder = sounds;
		var m = Add<PressMediumButton> (medium.gameObject);
		m.easyButton = easy.gameObject; m.mediumButton = medium.gameObject; m.hardButton = hard.gameObject;
		m.backButton = back.gameObject; m.loadingText = loading; m.ljudHolder = sounds;
		var d = Add<PressHardButton> (hard.gameObject);
		d.easyButton = easy.gameObject; d.mediumButton = medium.gameObject; d.hardButton = hard.gameObject;
		d.backButton = back.gameObject; d.loadingText = loading; d.ljudHolder = sounds;
		var b = Add<PressBackButton> (back.gameObject);
		b.StartMenu = startMenu; b.DifficultyMenu = difficultyMenu; b.ljudHolder = sounds;
	}

	public static void BuildScen1 ()
	{
		var playerPosition = Obj ("PlayerPosition", new Vector3 (0, -1.338002f, 0));
		// With PlayerPosition at y -1.338002 and this local offset of 1, the player stands at
		// world y -0.338002, the y given to Slendrina, the teleport points and the locked door's
		// trigger.
		var player = Obj ("Player", new Vector3 (0, 1, 0), playerPosition, "Player");
		player.AddComponent<CharacterController> ().radius = 0.3f;
		var anim = Obj ("PlayerAnim", Vector3.zero, player);
		anim.AddComponent<Animation> ();
		var girl = Obj ("GirlOnPlayer", new Vector3 (-0.6f, 0, 0), player, null, false);
		girl.AddComponent<Animation> ();
		var flashlight = Obj ("Flashlight", new Vector3 (-2.19017f, -2.391136f, 0.3876945f), player);
		var cameraFollow = Obj ("CameraFollow", new Vector3 (1.850379f, -0.1001143f, 0), player);
		// A root placed at CameraFollow's world position as built, (1.850379, -0.4381163, 0), so
		// it does not move with the player's transform.
		var rig = Obj ("CameraRig", cameraFollow.transform.position);
		Add<SmoothFollow2D> (rig).target = cameraFollow.transform;
		// Size 3 makes the view 6 units tall and, on 800x480, 10 wide; ScreenPoint uses these when
		// Main taps the Key.
		Obj ("Main Camera", new Vector3 (0, 1.373329f, -1.832337f), rig, "MainCamera").AddComponent<Camera> ().orthographicSize = 3;
		// An 80x1x10 box centred at y -1.838002, so its top face is at y -1.338002
		// (PlayerPosition's y) and it spans x -30 to 50.
		Box (Obj ("Floor", new Vector3 (10, -1.838002f, 0), null, "Wood"), new Vector3 (80, 1, 10));

		var sfx = Sound<SoundEffectsScript> ("SoundEffects").gameObject;
		var steps = Sound<FootSteps> ("Footsteps").gameObject;
		var music = Sound<PlayMusic> ("Music").gameObject;
		var momSound = Sound<MomFadingSound> ("MomSound").gameObject;
		var gasSound = Sound<playGasSound> ("GasSound").gameObject;
		var rain = Sound<changeBackgroundSound> ("Rain").gameObject;

		var black = Button ("BlackScreen", 0, 0);
		// Covers the whole 800x480 screen, opaque; Main prints this alpha after the Pil tap and
		// three seconds of running.
		black.pixelInset = new Rect (0, 0, 800, 480);
		black.color = new Color (0, 0, 0, 1);
		var fade = Button ("BlackFade", 0, 0);
		fade.color = new Color (0, 0, 0, 0);
		// Doors move the player, hiding the button that runs the fade, 0.5 s after the tap: at speed 2 the fade is black by then.
		var fading = Add<FadeOutIn> (fade.gameObject);
		fading.myGUItexture = fade; fading.speed = 2;
		Button ("bloodScreen", 0, 0);
		// PilLeft, PilRight and Pil start inactive; GameStarts, SidescrollControl and
		// PlayerHealthOwn are handed them.
		var left = Button ("PilLeft", 20, 20, null, false);
		var right = Button ("PilRight", 120, 20, null, false);
		var startText = Text ("StartText");
		var pil = Button ("Pil", 360, 200, null, false);
		var keyCount = Text ("KeyCount", null, true);
		// The same KeyCount object is also given to PickUpObjects and OpenLockedDoor as their key
		// holder, and Main prints its text.
		Add<keyCounter> (keyCount).keyText = keyCount.GetComponent<GUIText> ();
		var attack = Button ("AttackButton", 700, 20, null, false);
		var swing = Add<PlayerAttack> (attack.gameObject);
		var hearts = Add<playerLifeSystem> (Obj ("Hearts", Vector3.zero));
		hearts.heart1 = Button ("Heart1", 600, 420, hearts.gameObject);
		hearts.heart2 = Button ("Heart2", 650, 420, hearts.gameObject);
		hearts.heart3 = Button ("Heart3", 700, 420, hearts.gameObject);
		var gameOver = Text ("GameOverText");
		var chance = Obj ("OneMoreChanceMenu", Vector3.zero, null, null, false);
		var watch = Add<PressWatchVideoButton> (Button ("WatchVideo", 300, 200, chance).gameObject);
		watch.OneMoreChanceMenu = chance;
		watch.lastChance = Obj ("LastChance", Vector3.zero, null, null, false);
		Add<StartLastChance> (watch.lastChance).player = player;
		var no = Add<PressNoThanksButton> (Button ("NoThanks", 420, 200, chance).gameObject);
		no.player = player; no.OneMoreChanceMenu = chance;
		var quitMenu = Obj ("QuitMenu", Vector3.zero, null, null, false);
		Add<PressYesButton> (Button ("Yes", 300, 200, quitMenu).gameObject);
		var resume = Add<PressNoButton> (Button ("No", 420, 200, quitMenu).gameObject);
		resume.quitGameMenu = quitMenu; resume.player = player;
		var back = Add<QuitGame> (Obj ("BackKey", Vector3.zero));
		back.quitGameMenu = quitMenu; back.player = player;

		var checkpoints = Add<checkPointSystem> (Obj ("Checkpoints", Vector3.zero)).gameObject;
		var gas = Add<GasDamage> (Obj ("ToxicGas", new Vector3 (100, 0, 0)));
		gas.healthHolder = player;
		var doorAfterDead = Obj ("DoorAfterDead", Vector3.zero);

		// Starts at x -40, the same spot as TeleportAway, with a solid 1x2x1 box;
		// SidescrollControl gets this object both as a transform and as slendrinaTeleport.
		var slendrina = Obj ("Slendrina", new Vector3 (-40, -0.338002f, 0), null, "Slendrina");
		Box (slendrina, new Vector3 (1, 2, 1));
		var ghost = Add<SlendrinaScript> (slendrina);
		ghost.target = player.transform;
		ghost.teleportRepeating = 30;
		ghost.teleportPosition = Obj ("TeleportPosition", new Vector3 (4, -0.338002f, 0)).transform;
		ghost.teleportAwayPosition = Obj ("TeleportAway", new Vector3 (-40, -0.338002f, 0)).transform;
		ghost.Timer = ghost.TeleportTid = 20;

		var mom = Obj ("Mom", new Vector3 (-30, -0.8495214f, 0));
		var momAnim = Obj ("MomAnim", Vector3.zero, mom);
		momAnim.AddComponent<Animation> ();
		var walk = Add<MomWalk> (mom);
		walk.player = player.transform; walk.momAnim = momAnim.transform; walk.speed = 1;

		var control = Add<SidescrollControl> (player);
		// Disabled at build, so Host runs its Awake but not its Start or Update until something
		// enables it; Main prints enabled after the Pil tap.
		control.enabled = false;
		control.leftArrow = left; control.RightArrow = right; control.animHolder = anim;
		control.forwardSpeed = control.backwardSpeed = 1.7f;
		control.slendrina = slendrina.transform; control.slendrinaTeleport = slendrina; control.attackRange = 9;
		control.wallRange = 0.5f; control.wallRangeBack = 3;
		control.playerHealth = player; control.flashLight = flashlight.transform;
		control.footStepsHolder = steps; control.soundEffectsHolder = sfx;
		control.girlAnimHolder = girl; control.girlrotationHolder = girl; control.vapenSoundHolder = attack.gameObject;

		var health = Add<PlayerHealthOwn> (player);
		// The build sets 50, and Main prints this field after Scen1's first frame, so any change
		// made by then shows in that line.
		health.healthDecrease = 50; health.healthIncrease = 30;
		health.screenSoundHolder = music; health.recoverFromMom = player; health.playerAnimHolder = anim;
		health.cameraFollow = cameraFollow; health.mom = mom; health.momAnim = momAnim;
		health.pilLeft = left.gameObject; health.pilRight = right.gameObject; health.attackButton = attack.gameObject;
		health.playerFootstepHolder = steps; health.doorafterDead = doorAfterDead; health.heartHolder = hearts.gameObject;
		health.blackScreen = black; health.checkpointHolder = checkpoints; health.playerPosition = playerPosition.transform;
		health.player = player.transform; health.target = cameraFollow.transform; health.flashlight = flashlight;
		health.gameOverText = gameOver; health.slendrina = slendrina; health.ToxicGasHolder = gas.gameObject;
		health.gasSoundHolder = gasSound; health.momSoundHolder = momSound; health.momPosAfterPlayerDead = mom.transform;
		health.rainSoundHolder = rain; health.OneMoreChanceMenu = chance;
		swing.playerAttackAnim = anim; swing.player = player; swing.soundEffectsHolder = sfx;
		var hurt = Add<CollideWithSkelett> (player);
		hurt.healthHolder = player; hurt.soundEffectsHolder = sfx; hurt.momDamage = 10;
		Add<checkFloorForFootsteps> (player).footstepsScriptHolder = steps;

		var intro = Obj ("GameStart", Vector3.zero);
		var starts = Add<GameStarts> (intro);
		starts.startText = startText; starts.pil = pil.gameObject; starts.blackScreen = black;
		starts.player = player; starts.PilLeft = left.gameObject; starts.PilRight = right.gameObject;
		Add<GameStartCheck> (intro).player = player;
		var press = Add<PressStartPil> (pil.gameObject);
		press.startGameHolder = intro; press.pilen = pil; press.soundHolder = sfx;

		// The first room: a key on the floor and a locked door further right.
		var pickUp = Add<PickUpObjects> (Obj ("PickUp", Vector3.zero));
		pickUp.soundEffectsHolder = sfx; pickUp.scriptHolderKey = keyCount;
		// A solid 0.3 box at (3, -0.9, 0.5); Main taps wherever ScreenPoint puts it through the
		// camera at that moment.
		Box (Obj ("Key", new Vector3 (3, -0.9f, 0.5f), null, "Key"), new Vector3 (0.3f, 0.3f, 0.3f));
		var door = Button ("LockedDoorButton", 360, 100, null, false);
		Add<DoorTriggerCollider> (Obj ("LockedDoorTrigger", new Vector3 (6, -0.338002f, 0))).doorButton = door.gameObject;
		// Get fetches the object because Add returned the script; this 1x2x2 trigger box spans x
		// 5.5 to 6.5.
		Box (Get ("LockedDoorTrigger"), new Vector3 (1, 2, 2), true);
		var locked = Add<OpenLockedDoor> (door.gameObject);
		locked.playerPosition = playerPosition.transform; locked.playerX = 20; locked.playerZ = 0;
		locked.player = player.transform; locked.target = cameraFollow.transform; locked.blackFade = fade.gameObject;
		locked.soundEffectsHolder = sfx; locked.keyCountHolder = keyCount;
		locked.textHolderKeyUsed = Text ("KeyUsedText"); locked.textHolderDoorLocked = Text ("DoorLockedText");
		Add<TextDisapear> (locked.textHolderKeyUsed);
		Add<TextDisapear> (locked.textHolderDoorLocked);
	}
}

public static class Program
{
	static void Step (string what) { Console.WriteLine ("== " + what); }

	public static void Main ()
	{
		// Reset empties builders, objects, input and lines and sets the 800x480 screen that Button
		// positions and ScreenPoint assume; Register must follow because Reset forgets builders.
		Host.Reset ();
		Scenes.Register ();
		// LoadLevel builds Menu at once, but Host runs Awake and Start only in the next Frame, so
		// one frame passes before any touch.
		Host.LoadLevel ("Menu");
		Host.Frame (Scenes.Dt);

		Step ("tap Play");
		Scenes.Tap (Scenes.Get<GUITexture> ("Play"));
		Console.WriteLine ("difficulty menu shown: " + Scenes.Get ("DifficultyMenu").activeSelf);

		Step ("tap Medium");
		Scenes.Tap (Scenes.Get<GUITexture> ("Medium"));
		// Host swaps in a level requested during a frame only at that frame's end, so this name
		// already reflects a request made during the tap, and the next Frame wakes and starts that
		// level's objects.
		Console.WriteLine ("loading text shown: " + Scenes.Get ("LoadingText").activeSelf + ", level: " + Application.loadedLevelName);
		Host.Frame (Scenes.Dt);
		var player = Scenes.Get ("Player");
		Console.WriteLine ("player's drain: " + player.GetComponent<PlayerHealthOwn> ().healthDecrease);

		Step ("wait 4 s");
		Host.Run (4);
		Console.WriteLine ("start text shown: " + Scenes.Get ("StartText").activeSelf + ", arrow shown: " + Scenes.Get ("Pil").activeSelf);

		Step ("tap the arrow");
		Scenes.Tap (Scenes.Get<GUITexture> ("Pil"));
		Host.Run (3);
		Console.WriteLine ("black screen alpha: " + Scenes.Get<GUITexture> ("BlackScreen").color.a.ToString ("0.00")
			+ ", player has control: " + player.GetComponent<SidescrollControl> ().enabled);

		Step ("hold the right arrow for 1 s");
		var right = Scenes.Get<GUITexture> ("PilRight");
		Scenes.Hold (right, 1);
		Console.WriteLine ("player at x " + player.transform.position.x.ToString ("0.00")
			+ ", footsteps playing: " + Scenes.Get<AudioSource> ("Footsteps").isPlaying);

		Step ("tap the key");
		Scenes.Tap (Scenes.Get ("Key"));
		Host.Frame (Scenes.Dt);
		Console.WriteLine ("key count: " + Scenes.Get<GUIText> ("KeyCount").text);

		Step ("walk into the locked door's trigger and tap its button");
		Scenes.Hold (right, 2.6f);
		Console.WriteLine ("door button shown: " + Scenes.Get ("LockedDoorButton").activeSelf);
		Scenes.Tap (Scenes.Get<GUITexture> ("LockedDoorButton"));
		// This runs 30 frames, well past the 0.5 s door move, before the position, key count and
		// fade alpha are printed.
		Host.Run (1.5f);
		Console.WriteLine ("player at x " + player.transform.position.x.ToString ("0.00")
			+ ", key count: " + Scenes.Get<GUIText> ("KeyCount").text
			+ ", black fade alpha: " + Scenes.Get<GUITexture> ("BlackFade").color.a.ToString ("0.00"));
	}
}
