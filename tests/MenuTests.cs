/*
 * Tests the start menu: button taps, a touch that ends off its button, the help panel, quitting,
 * the store link, font size from screen size, and the difficulty choice that loads Scen1. The
 * constructor loads the Menu level and runs one frame before each test. Results are read from
 * active flags, from the lines collected in Host.Lines, from Application.loadedLevelName and from
 * player fields once Scen1 has loaded.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	public MenuTests ()
	{
		Host.LoadLevel ("Menu");
		Host.Frame (Dt);
	}

	[Fact]
	public void PlayShowsTheDifficultyMenuAndBackReturns ()
	{
		Scenes.Tap (Get<GUITexture> ("Play"));
		Assert.False (Get ("StartMenu").activeSelf);
		Assert.True (Get ("DifficultyMenu").activeSelf);

		Scenes.Tap (Get<GUITexture> ("Back"));
		Assert.True (Get ("StartMenu").activeSelf);
		Assert.False (Get ("DifficultyMenu").activeSelf);
		// Each of the two taps plays the click exactly once.
		Assert.Equal (2, Host.Lines.FindAll (l => l == "sound MenuSounds: ClickButton 1").Count);
	}

	[Fact]
	public void OnlyATouchThatEndsOnTheButtonCounts ()
	{
		var play = Scenes.Center (Get<GUITexture> ("Play"));
		Touch (play, TouchPhase.Began);
		Touch (play, TouchPhase.Stationary);
		// The touch begins and rests on Play but ends 100 pixels to the right, so no button fires
		// and nothing is printed, not even the click.
		Touch (new Vector2 (play.x + 100, play.y), TouchPhase.Ended);

		Assert.True (Get ("StartMenu").activeSelf);
		Assert.False (Get ("DifficultyMenu").activeSelf);
		Assert.Empty (Host.Lines);
	}

	[Fact]
	public void HelpHidesTheFourMainButtonsAndCloseBringsThemBack ()
	{
		string[] buttons = { "Play", "Quit", "MoreGames", "Help" };
		Scenes.Tap (Get<GUITexture> ("Help"));
		Assert.True (Get ("HelpMenu").activeSelf);
		Assert.All (buttons, b => Assert.False (Get (b).activeSelf));

		Scenes.Tap (Get<GUITexture> ("CloseHelp"));
		Assert.False (Get ("HelpMenu").activeSelf);
		Assert.All (buttons, b => Assert.True (Get (b).activeSelf));
	}

	[Fact]
	public void QuitClicksAndQuits ()
	{
		Scenes.Tap (Get<GUITexture> ("Quit"));
		// The exact list shows that the click comes before the Quit line and that nothing else is
		// printed.
		Assert.Equal (new[] { "sound MenuSounds: ClickButton 1", "Quit" }, Host.Lines);
	}

	[Fact]
	public void MoreGamesOpensTheStorePage ()
	{
		Scenes.Tap (Get<GUITexture> ("MoreGames"));
		Assert.Single (Host.Lines, l => l.StartsWith ("OpenURL http"));
	}

	[Fact]
	public void TextSizeFollowsTheSmallerScreenSide ()
	{
		// A 1920 × 1080 screen gives 21 and a 480 × 800 screen gives 9, following the smaller
		// sides 1080 and 480.
		Host.SetScreen (1920, 1080);
		Host.Frame (Dt);
		Assert.Equal (21, Get<GUIText> ("Title").fontSize);
		Host.SetScreen (480, 800);
		Host.Frame (Dt);
		Assert.Equal (9, Get<GUIText> ("Title").fontSize);
	}

	[Theory]
	[InlineData ("Easy", 40, 15)]
	[InlineData ("Medium", 100, 20)]
	[InlineData ("Hard", 150, 35)]
	public void ChosenDifficultyLoadsScen1WithItsDrainAndHandDamage (string button, float drain, float momDamage)
	{
		// All three flags are set first so that the test can see the tap clear the two that were
		// not chosen.
		BetweenSceneScript.difficultyEasy = BetweenSceneScript.difficultyMedium = BetweenSceneScript.difficultyHard = true;
		Scenes.Tap (Get<GUITexture> ("Play"));
		Scenes.Tap (Get<GUITexture> (button));

		Assert.Equal (new[] { button == "Easy", button == "Medium", button == "Hard" },
			new[] { BetweenSceneScript.difficultyEasy, BetweenSceneScript.difficultyMedium, BetweenSceneScript.difficultyHard });
		foreach (var other in new[] { "Easy", "Medium", "Hard", "Back" })
			Assert.Equal (other == button, Get (other).activeSelf);
		Assert.Equal ("Scen1", Application.loadedLevelName);
		Assert.True (Get ("LoadingText").activeSelf);
		// The BetweenScene object must still exist after Scen1 has loaded.
		Assert.True (Get ("BetweenScene"));
		// One frame in Scen1 lets the carried-over choice set the player's drain and Mom's damage.
		Host.Frame (Dt);
		Assert.Equal (drain, Get<PlayerHealthOwn> ("Player").healthDecrease);
		Assert.Equal (momDamage, Get<CollideWithSkelett> ("Player").momDamage);
	}

	[Fact]
	public void NoDifficultyFlagLeavesTheScenesOwnValues ()
	{
		// Scen1 started this way keeps a drain of 50 and damage of 10, the values a menu choice
		// would replace.
		var player = StartScen1 ();
		Assert.Equal (50, player.GetComponent<PlayerHealthOwn> ().healthDecrease);
		Assert.Equal (10, player.GetComponent<CollideWithSkelett> ().momDamage);
	}
}
