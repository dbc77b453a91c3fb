/*
 * Checks the tap-to-pick-up handler, which looks at what a tap hits and acts on its tag. Depending
 * on the tag, an object is counted as a key, shown as an item icon with a timed text, gathered as
 * a code note, opened as a box or cabinet, or played as an animation. Each test gets the handler
 * from PickUp() and creates tagged objects for it. Several tests then switch the handler off so
 * that single cabinet and clock components must answer the taps on their own.
 */
using UnityEngine;
using Xunit;

/// <summary>Tap to inspect and pick up.</summary>
public class PickUpTests : PlayingTest
{
	/// <summary>
	/// The handler created in the constructor, kept so tests can read its counters and set its
	/// references.
	/// </summary>
	readonly PickUpObjects pickUp;

	public PickUpTests ()
	{
		pickUp = PickUp ();
	}

	[Fact]
	public void AKeyCountsUpAndATapBeyondTwentyUnitsHitsNothing ()
	{
		// Placed at z = 25, beyond the twenty-unit reach, so tapping it must neither count it nor
		// remove it.
		var far = Thing ("Key", 3, 1.5f, 25);
		Scenes.Tap (far);
		Host.Frame (Dt);
		Assert.Equal ("0", Get<GUIText> ("KeyCount").text);
		Assert.True (far);

		Scenes.Tap (Get ("Key"));
		Host.Frame (Dt);
		Assert.Equal ("1", Get<GUIText> ("KeyCount").text);
		Assert.False (Get ("Key"));
	}

	[Fact]
	public void TheFourCodeNotesTellTheSafeOnlyWhenAllAreTaken ()
	{
		var notes = new GameObject[4];
		for (int i = 0; i < 4; i++) notes[i] = Thing ("code" + (i + 1), 1 + i, 1.5f);
		// Three of the four notes are not enough for the safe; the third note's icon and the paper
		// text show right away.
		for (int i = 0; i < 3; i++) Scenes.Tap (notes[i]);
		Assert.False (Get<touchSafeDoor> ("touchSafeDoor").foundCode);
		Assert.True (Get ("code3Texture").activeSelf);
		Assert.True (Get ("PieceOfPaperObjectText").activeSelf);

		Scenes.Tap (notes[3]);
		// A tap after the fourth note leaves the counter at 4 and marks the safe's code as found;
		// the note text hides itself after about three seconds.
		Scenes.Tap (Scenes.ScreenPoint (new Vector3 (1, 1.5f, 0.5f)));
		Assert.Equal (4, pickUp.codeCounter);
		Assert.True (Get<touchSafeDoor> ("touchSafeDoor").foundCode);
		Host.Run (3.1f);
		Assert.False (Get ("PieceOfPaperObjectText").activeSelf);
	}

	[Theory]
	[InlineData ("box1", "box2")]
	[InlineData ("box2", "box1")]
	public void BothBoxesOpenTheCrawlHoleInEitherOrder (string first, string second)
	{
		// The crawl hole's trigger switches on only when the second box is opened, whichever box
		// comes first.
		Scenes.Tap (Thing (first, 2, 1.5f));
		Assert.False (Get ("krypHoleTrigger").activeSelf);
		Scenes.Tap (Thing (second, 4, 1.5f));
		Assert.True (Get ("krypHoleTrigger").activeSelf);
	}

	[Fact]
	public void ATagUsedOnceIsNotUsedAgain ()
	{
		var vase = Thing ("vas", 3, 1.5f);
		Scenes.Tap (vase);
		Scenes.Tap (vase);
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: vasFlytta 1");
		// A handled object's tag is set to the string "null", so the second tap matches no tag and
		// no second sound is played.
		Assert.Equal ("null", vase.tag);
	}

	[Theory]
	[InlineData ("sledgehammer", "SledgeHammerObjectText", "sledgeHammerTexture")]
	[InlineData ("fuse", "ElectricalFuseObjectText", "fuseTexture")]
	[InlineData ("vajjer", "RopeObjectText", "vajjerTexture")]
	[InlineData ("padlockKey", "PadlockKeyObjectText", "padLockKeyTexture")]
	[InlineData ("pipe", "RustyPipeObjectText", "pipeTexture")]
	[InlineData ("vapen", "MetalRodObjectText", "vapenKnapp")]
	[InlineData ("jailKey", "JailKeyObjectText", "jailKeyTexture")]
	[InlineData ("lighter", "LighterObjectText", "lighter")]
	[InlineData ("gunpowder", "GunpowderObjectText", "gunPowder")]
	public void ACarriedItemShowsItsIconAndItsTextForAWhile (string tag, string text, string icon)
	{
		// Each row pairs an item tag with the text and icon it shows; the tapped item is
		// destroyed, and its text hides after about three seconds while the icon stays.
		var item = Thing (tag, 3, 1.5f);
		Scenes.Tap (item);
		Assert.False (item);
		Assert.True (Get (icon).activeSelf);
		Assert.True (Get (text).activeSelf);
		Host.Run (3.1f);
		Assert.False (Get (text).activeSelf);
	}

	[Fact]
	public void TheLeverMovesTheBookshelfAndOpensTheStairs ()
	{
		var lever = Thing ("spak", 3, 1.5f);
		// The lever's animation is started on the object the handler holds, so the tapped object
		// has to be assigned first.
		pickUp.spak = lever;
		Scenes.Tap (lever);
		Assert.True (lever.GetComponent<Animation> ().IsPlaying ("SpakAnim"));
		// The bookshelf starts moving one second after the lever, and the stair trigger opens half
		// a second after that.
		Host.Run (1);
		Assert.True (Get<Animation> ("bokHyllaAnim").IsPlaying ("BokhyllaAnim"));
		Host.Run (0.5f);
		Assert.True (Get ("room6TrappaTrigger").activeSelf);
	}

	[Fact]
	public void CabinetsOpenOnTheirTags ()
	{
		var closed = Thing ("luckaL", 2, 1.5f);
		Scenes.Tap (closed);
		Assert.True (Get ("LuckaLOpen").activeSelf);
		Assert.False (closed.activeSelf);

		// With the pick-up handler off, the cabinet components must open the same tag themselves;
		// both left cabinet scripts act on a single tap.
		Get ("PickUp").SetActive (false);
		var left = Wire<OpenSkopL> (Scenes.Obj ("CabinetL", Vector3.zero));
		var left2 = Wire<OpenSkopL2> (Scenes.Obj ("CabinetL2", Vector3.zero));
		Scenes.Tap (Thing ("luckaL", 4, 1.5f));
		Assert.True (left.luckaOpen.activeSelf && left.nyckel.activeSelf && left2.luckaOpen.activeSelf);
		Assert.False (left.luckaClosed.activeSelf);

		var right = Wire<OpenSkopR> (Scenes.Obj ("CabinetR", Vector3.zero));
		// The right cabinet answers a raw Began touch at the door's screen point, not only the tap
		// helper.
		Touch (Scenes.ScreenPoint (Thing ("luckaR", 3, 0.5f).transform.position), TouchPhase.Began);
		Assert.True (right.luckaOpen.activeSelf);
	}

	[Fact]
	public void TheClockIsTouchedOnce ()
	{
		// With the pick-up handler off, only the clock component can answer the tap; it plays the
		// clock animation and sets the tag to "null" so the clock can't be touched again.
		Get ("PickUp").SetActive (false);
		var clock = Wire<TouchKlocka> (Scenes.Obj ("Clock", Vector3.zero));
		var face = Thing ("klocka", 3, 1.5f);
		Scenes.Tap (face);
		Assert.True (clock.animationHolder.animation.IsPlaying ("KlockaAnim"));
		Assert.Equal ("null", face.tag);
	}
}
