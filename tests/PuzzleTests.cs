/*
 * Covers the puzzle items that need a place, a held item or a code. These are the safe keypad,
 * fitting the fuse so the lift works, breaking a wall with the sledgehammer, running the motor
 * with and without the rope, the steel door's button panel and the padlock. Most tests share one
 * pattern: a trigger zone the player must stand in, an item picked up through the pick-up handler,
 * and a button whose tap works only with both. Keypad() builds the safe board, and Press and Shown
 * drive it by field name, so the tests read like button presses.
 */
using UnityEngine;
using Xunit;

/// <summary>The safe, fuse and lift, the wall, motor and rope, button puzzle and padlock.</summary>
public class PuzzleTests : PlayingTest
{
	/// <summary>
	/// Places a button's texture at (x, y) with an 80×60 inset, so buttons set up in one test don't
	/// overlap and each tap hits only its own button.
	/// </summary>
	static GUITexture Moved (Component button, float x, float y)
	{
		var g = button.GetComponent<GUITexture> ();
		g.pixelInset = new Rect (x, y, 80, 60);
		return g;
	}

	/// <summary>
	/// Builds the keypad inactive with the correct code 3, 4, 8, 9. Every GUITexture field gets a
	/// 50×50 inset of its own, 60 pixels apart in one row at y = 300, and every GUIText field is
	/// replaced by a new text named after the field.
	/// </summary>
	SafeBoard Keypad ()
	{
		var board = Scenes.Obj ("Keypad", Vector3.zero, null, null, false);
		var safe = Wire<SafeBoard> (board, "safeBoard", board, "CorrectNumber1", 3, "CorrectNumber2", 4, "CorrectNumber3", 8, "CorrectNumber4", 9);
		int i = 0;
		foreach (var f in typeof(SafeBoard).GetFields ()) {
			if (f.FieldType == typeof(GUITexture)) ((GUITexture)f.GetValue (safe)).pixelInset = new Rect (60 * i++, 300, 50, 50);
			if (f.FieldType == typeof(GUIText)) f.SetValue (safe, Scenes.Text (f.Name, board, true).GetComponent<GUIText> ());
		}
		return safe;
	}

	static void Press (SafeBoard safe, params string[] buttons)
	{
		// Looks up each button field by its name, so a misspelt name fails with a null reference
		// instead of pressing nothing.
		foreach (var b in buttons) Scenes.Tap ((GUITexture)typeof(SafeBoard).GetField (b).GetValue (safe));
	}

	/// <summary>
	/// Joins the four digit texts in order; an empty entry reads "0000".
	/// </summary>
	static string Shown (SafeBoard safe) { return safe.number1.text + safe.number2.text + safe.number3.text + safe.number4.text; }

	[Fact]
	public void WithAllFourNotesTheSafeDoorOpensTheKeypadAndTheRightCodeGivesTheFuse ()
	{
		PickUp ();
		var safe = Keypad ();
		var safeDoor = Wire<touchSafeDoor> (Get ("touchSafeDoor"), "safeBoard", safe.gameObject);
		safeDoor.gameObject.SetActive (true);
		var door = Thing ("safeDoor", 5, 1.5f);
		// Without all four notes, tapping the safe door only shows its text and leaves the keypad
		// hidden.
		Scenes.Tap (door);
		Assert.True (safeDoor.textHolder.activeSelf);
		Assert.False (safe.gameObject.activeSelf);

		for (int i = 1; i <= 4; i++) Scenes.Tap (Thing ("code" + i, i, 1.5f));
		Scenes.Tap (door);
		Assert.True (safe.gameObject.activeSelf);
		// With all notes taken, the door opens the keypad and disables the player's control while
		// it is up.
		Assert.False (Control.enabled);

		Press (safe, "button3", "button4", "button8", "button9");
		Assert.Equal ("3489", Shown (safe));
		Press (safe, "buttonGreen");
		// The green button checks the entry: the right code shows the fuse and the open door,
		// hides the board and the closed door, and gives control back.
		Assert.True (safe.fuse.activeSelf && safe.OpensafeDoor.activeSelf);
		Assert.False (safe.gameObject.activeSelf || safe.safeDoor.activeSelf);
		Assert.True (Control.enabled);
		Assert.True (Printed ("sound SoundEffects: unlockSafe 0.4"));
		// Opening the safe also destroys the code note icon, checked here through code2Texture.
		Assert.False (Get ("code2Texture"));
	}

	[Fact]
	public void AWrongCodeShowsTheErrorAndTheRedButtonAndCloseClearTheEntry ()
	{
		var safe = Keypad ();
		safe.gameObject.SetActive (true);
		// The close script shares the board's digit texts so closing can clear them, and its
		// button is placed at (700, 400), away from the keypad row.
		var close = Wire<CloseSafeBoard> (safe.gameObject, "safeBoard", safe.gameObject, "numberCheckHolder", safe.gameObject,
			"textErrorHolder", safe.textErrorHolder);
		close.number1 = safe.number1; close.number2 = safe.number2; close.number3 = safe.number3; close.number4 = safe.number4;
		close.closeButton.pixelInset = new Rect (700, 400, 50, 50);

		// A wrong code shows the error and plays the error sound, but also clears the entry back
		// to "0000" and keeps the board open.
		Press (safe, "button1", "button2", "button3", "button4", "buttonGreen");
		Assert.True (safe.textErrorHolder.activeSelf);
		Assert.True (Printed ("sound SoundEffects: SoundError 1"));
		Assert.Equal ("0000", Shown (safe));
		Assert.False (safe.number1Check);
		Assert.True (safe.gameObject.activeSelf);

		// The red button clears a partial entry, here a single 5.
		Press (safe, "button5", "buttonRed");
		Assert.Equal ("0000", Shown (safe));
		Assert.False (safe.number1Check);

		// Control is turned off by hand, so the close button's re-enabling of it can be seen.
		Control.enabled = false;
		Press (safe, "button7");
		Scenes.Tap (close.closeButton);
		Assert.False (safe.gameObject.activeSelf || safe.textErrorHolder.activeSelf || safe.number1Check);
		Assert.Equal ("0000", Shown (safe));
		Assert.True (Control.enabled);
	}

	[Fact]
	public void TheFuseFittedAtTheOpenLockerPowersTheLift ()
	{
		var power = Scenes.Add<GameControls> (Scenes.Obj ("Power", Vector3.zero));
		var locker = Zone<electricLocker> (3);
		PickUp ("fuseTrigger", locker.gameObject);
		// The lift button takes the player to x = 20, z = 3 once the power object has power.
		var lift = ButtonWith<HissNer> ("hissHasPower", power.gameObject, "playerX", 20f, "playerZ", 3f);
		// The fuse button gets the fuse icon, and Moved places it at (600, 100) so it doesn't
		// cover the lift button at the origin.
		var fit = Moved (Wire<UseFuseScript> (Scenes.Button ("UseFuse", 0, 0).gameObject, "fuseTrigger", locker.gameObject,
			"powerToHiss", power.gameObject, "fuseTexture", Get ("fuseTexture")), 600, 100);

		Scenes.Tap (lift.guiTexture);
		Assert.True (lift.textHolderDoorBlocked.activeSelf);
		Assert.True (Printed ("sound SoundEffects: ljudKnapp 1"));
		// Without power the lift only shows its blocked text and plays a click; the player stays
		// at x = 0.
		Assert.Equal (0, Where.x);

		Scenes.Tap (Thing ("fuse", 2, 1.5f));
		Scenes.Tap (Thing ("electricLucka", 4, 1.5f));
		Assert.True (Get ("electricLuckaOpen").activeSelf);
		// Holding the fuse with the hatch open is still not enough while the player is outside the
		// locker's zone.
		Scenes.Tap (fit);
		Assert.False (power.hissHasPower);

		Walk ("PilRight", 1.5f);
		Host.Run (0.1f);
		// Inside the zone, the locker shows the fuse texture as usable; fitting then powers the
		// lift and destroys the locker's trigger.
		Assert.Equal (locker.fuseOn, locker.fuse.texture);
		Scenes.Tap (fit);
		Assert.True (power.hissHasPower);
		Assert.True (Printed ("sound SoundEffects: placeFuseSound 1"));
		Assert.False (locker);

		Scenes.Tap (lift.guiTexture);
		Host.Run (1);
		// A powered lift moves the player to x = 20 within a second.
		Assert.Equal (20, Where.x);
	}

	[Fact]
	public void TheFuseDoesNothingAtAClosedLockerAndTheBrokenLiftOnlyTells ()
	{
		var power = Scenes.Add<GameControls> (Scenes.Obj ("Power", Vector3.zero));
		// The fuse is already marked as held, but the hatch was never opened, so even inside the
		// zone fitting does nothing and the locker remains.
		var locker = Zone<electricLocker> (3, "haveFuse", true);
		var fit = Wire<UseFuseScript> (Scenes.Button ("UseFuse", 600, 100).gameObject, "fuseTrigger", locker.gameObject, "powerToHiss", power.gameObject);
		Walk ("PilRight", 1.5f);
		Scenes.Tap (fit.guiTexture);
		Assert.False (power.hissHasPower);
		Assert.True (locker);

		var broken = ButtonWith<HissBroken> ();
		Scenes.Tap (broken.guiTexture);
		Assert.True (broken.textHolderHissBroken.activeSelf);
		// The broken lift shows its text only, and the text hides after about three seconds.
		Host.Run (3.1f);
		Assert.False (broken.textHolderHissBroken.activeSelf);
	}

	[Fact]
	public void ThreeTapsAtTheWallBreakItAndMoveThePlayerPast ()
	{
		var trigger = Zone<SmashWallTrigger> (3);
		// The wall trigger stays off until the sledgehammer is picked up, and picking it up
		// switches the trigger on.
		trigger.gameObject.SetActive (false);
		PickUp ("smashWallTrigger", trigger.gameObject);
		var smash = ButtonWith<SmashWall> ("wallTrigger", trigger.gameObject, "playerX", 20f, "playerZ", 3f);
		// The button stands in as its own sledgehammer icon, so whatever the smash code does to
		// that icon happens to the button.
		smash.sledgeHammerTexture = smash.gameObject;
		Scenes.Tap (Thing ("sledgehammer", 4, 1.5f));
		Assert.True (trigger.gameObject.activeSelf);

		Scenes.Tap (smash.guiTexture);
		// A tap outside the wall's zone breaks nothing.
		Assert.False (smash.wallPiece1Ok);
		Walk ("PilRight", 1.5f);
		Assert.Equal (trigger.sledgeHammerOn, trigger.sledgeHammer.texture);
		Scenes.Tap (smash.guiTexture);
		// Two quick taps break only the first piece; each later piece needs about two seconds
		// more.
		Scenes.Tap (smash.guiTexture);
		Assert.True (smash.wallPiece1Ok);
		Assert.False (smash.wallPiece2Ok);
		Host.Run (2);
		Scenes.Tap (smash.guiTexture);
		Host.Run (2);
		Scenes.Tap (smash.guiTexture);
		Assert.True (smash.wallPiece3Ok);
		Assert.False (Control.enabled);
		// Each of the three pieces plays one smash sound, three in all.
		Assert.Equal (3, Host.Lines.FindAll (l => l == "sound SoundEffects: wallSmash 0.3").Count);
		Host.Run (3);
		// After the third piece, control stays off for about three seconds while the player is
		// moved to x = 20; the button is then destroyed.
		Assert.Equal (20, Where.x);
		Assert.True (Control.enabled);
		Assert.False (smash);
	}

	[Fact]
	public void WithoutTheRopeTheMotorOnlyRuns ()
	{
		var button = Thing ("motorknapp", 3, 1.5f);
		var pickUp = PickUp ("motorKnappen", button);
		Scenes.Tap (button);
		// Without the rope, the second tap plays no second motor sound, the motor's animation ends
		// within three seconds, and the button keeps its tag so it can be used again.
		Scenes.Tap (button);
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: ElectricMotor 1");
		Assert.True (pickUp.textHolderUseMotor.activeSelf);
		Assert.True (pickUp.motor.animation.IsPlaying ("MotorAnim"));
		Host.Run (3);
		Assert.False (pickUp.motor.animation.IsPlaying ("MotorAnim"));
		Assert.Equal ("motorknapp", button.tag);
		Assert.False (pickUp.gallerTrigger.activeSelf);
	}

	[Fact]
	public void WithTheRopeOnTheMotorTheGrateLiftsOnce ()
	{
		var button = Thing ("motorknapp", 5, 1.5f);
		var trigger = Zone<VajjerOnMotorTrigger> (3);
		// The rope trigger zone stays off until the rope is picked up.
		trigger.gameObject.SetActive (false);
		var pickUp = PickUp ("motorKnappen", button, "motorTrigger", trigger.gameObject);
		var put = ButtonWith<PutVajjerOnMotor> ("motorTrigger", trigger.gameObject);

		Scenes.Tap (Thing ("vajjer", 2, 1.5f));
		Assert.True (trigger.gameObject.activeSelf);
		Scenes.Tap (put.guiTexture);
		// Putting the rope on from outside the zone does nothing; inside it shows the rope on the
		// motor and destroys the put button.
		Assert.False (pickUp.vajjerOK);
		Walk ("PilRight", 1.5f);
		Scenes.Tap (put.guiTexture);
		Assert.True (pickUp.vajjerOK && put.vajjer.activeSelf);
		Assert.False (put);

		Scenes.Tap (button);
		Assert.True (pickUp.galleranimation.animation.IsPlaying ("GallerAnim"));
		Assert.True (pickUp.gallerTrigger.activeSelf && pickUp.gallerBorta);
		Host.Run (3);
		// Marks the log length: after the grate has lifted, a further tap of the button must play
		// neither motor sound.
		int since = Host.Lines.Count;
		Scenes.Tap (button);
		Assert.False (Printed ("sound SoundEffects: ElectricMotor 1", since) || Printed ("sound SoundEffects: ElectricMotorMetal 1", since));
	}

	[Fact]
	public void TheSteelDoorOpensOnExactlyThreeFourEightNine ()
	{
		var padlock = Zone<openPadLock> (3);
		PickUp ();
		var puzzle = Get ("pusselDoorScript");
		var door = Wire<pusselDoorScript> (puzzle, "padLockDoor", padlock.gameObject);
		puzzle.SetActive (true);
		var buttons = new GameObject[10];
		// Lays the nine buttons out as a 3×3 grid: column (i-1)%3 gives x = -2, -0.5 or 1, and row
		// (i-1)/3 gives y = 0.5, 1.6 or 2.7, so button 5 is at (-0.5, 1.6).
		for (int i = 1; i <= 9; i++) buttons[i] = Thing ("knapp" + i, -2 + (i - 1) % 3 * 1.5f, 0.5f + (i - 1) / 3 * 1.1f);

		// After presses 3, 4, 8, 1, 9 the door is still closed and button 3 still shows.
		foreach (int i in new[] { 3, 4, 8, 1, 9 }) Scenes.Tap (buttons[i]);
		Assert.True (door.knapp3.renderer.enabled);
		Assert.False (door.DoorOpen);
		// One more press of 1 opens the door: button 1 is hidden, the steel door plays its
		// animation, and the padlock key appears and is recorded on the padlock.
		Scenes.Tap (buttons[1]);
		Assert.False (door.knapp1.renderer.enabled);
		Assert.True (door.DoorOpen);
		Assert.True (door.steelDoor.animation.IsPlaying ("PusselDoorAnim"));
		Assert.True (door.padLockKey.activeSelf && padlock.havepadLockKey);
	}

	[Fact]
	public void ThePadlockOpensOnlyAtItWithTheKey ()
	{
		var padlock = Zone<openPadLock> (3);
		var use = ButtonWith<usePadLockKey> ("padLockTrigger", padlock.gameObject);
		use.gameObject.SetActive (false);
		PickUp ("padLockKeyTexture", use.gameObject);
		Walk ("PilRight", 1.5f);
		// Walking into the padlock zone without the key only shows the padlock text.
		Assert.True (padlock.textHolderpadLockKey.activeSelf);
		Walk ("PilLeft", 1.5f);

		Scenes.Tap (Thing ("padlockKey", 2, 1.5f));
		Assert.True (use.gameObject.activeSelf);
		// With the key, using it outside the zone does nothing; inside it turns on the gas, opens
		// the door trigger, plays the padlock animation and destroys the padlock's trigger.
		Scenes.Tap (use.guiTexture);
		Assert.False (use.turnOnGas.activeSelf);
		Walk ("PilRight", 1.5f);
		Scenes.Tap (use.guiTexture);
		Assert.True (use.turnOnGas.activeSelf && use.doorTrigger.activeSelf);
		Assert.True (use.padLock.animation.IsPlaying ("PadLockAnim"));
		Assert.False (padlock);
	}
}
