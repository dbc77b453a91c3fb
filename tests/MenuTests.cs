using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Theory]
	[InlineData ("Easy", 40, 15)]
	[InlineData ("Medium", 100, 20)]
	[InlineData ("Hard", 150, 35)]
	public void ChosenDifficultyLoadsScen1WithItsDrainAndHandDamage (string button, float drain, float momDamage)
	{
		Host.LoadLevel ("Menu");
		Host.Frame (Dt);
		Scenes.Tap (Get<GUITexture> ("Play"));
		Scenes.Tap (Get<GUITexture> (button));

		Assert.Equal ("Scen1", Application.loadedLevelName);
		Assert.True (Get ("LoadingText").activeSelf);
		Assert.True (Get ("BetweenScene"));
		Host.Frame (Dt);
		Assert.Equal (drain, Get<PlayerHealthOwn> ("Player").healthDecrease);
		Assert.Equal (momDamage, Get<CollideWithSkelett> ("Player").momDamage);
	}

	[Fact]
	public void EachDifficultyButtonSetsOnlyItsFlagAndHidesTheOthers ()
	{
		Host.LoadLevel ("Menu");
		Host.Frame (Dt);
		BetweenSceneScript.difficultyEasy = true;
		Scenes.Tap (Get<GUITexture> ("Play"));
		Scenes.Tap (Get<GUITexture> ("Hard"));

		Assert.False (BetweenSceneScript.difficultyEasy);
		Assert.False (BetweenSceneScript.difficultyMedium);
		Assert.True (BetweenSceneScript.difficultyHard);
		Assert.False (Get ("Easy").activeSelf);
		Assert.False (Get ("Medium").activeSelf);
		Assert.False (Get ("Back").activeSelf);
		Assert.True (Get ("Hard").activeSelf);
	}

	[Fact]
	public void NoDifficultyFlagLeavesTheScenesOwnValues ()
	{
		var player = StartScen1 ();
		Assert.Equal (50, player.GetComponent<PlayerHealthOwn> ().healthDecrease);
		Assert.Equal (10, player.GetComponent<CollideWithSkelett> ().momDamage);
	}
}
