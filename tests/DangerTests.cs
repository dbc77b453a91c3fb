/*
 * Exercises the ghost's teleporting, the health drain when it is seen, death with respawn, the
 * last-chance menu and game over. Each test sets scene state directly (ghost position, health,
 * timers) and advances the simulated clock with Host.Run or Host.Frame. It then checks positions,
 * health, heart textures, active flags, the loaded level name and the sound lines AudioSource
 * prints. Die zeroes health and runs six seconds, and the death tests count on that span to cover
 * a whole fall and respawn before their next step.
 */
using UnityEngine;
using Xunit;

/// <summary>The ghost, death and respawn, the last chance and game over.</summary>
public class DangerTests : PlayingTest
{
	GameObject Ghost { get { return Get ("Slendrina"); } }

	/// <summary>
	/// Only x varies; y and z stay fixed, so each test places the ghost along one line through the
	/// player's start.
	/// </summary>
	void PutGhost (float x) { Ghost.transform.position = new Vector3 (x, -0.338002f, 0); }

	void Die ()
	{
		Health.health = 0;
		// Six seconds covers the whole death and respawn: right after Die, health is back at 100
		// and control is enabled again.
		Host.Run (6);
	}

	[Fact]
	public void TheGhostTeleportsNearThePlayerOnItsTimers ()
	{
		// With the locked-door trigger removed, the ghost is expected at x = -40 after 32.5 s and
		// at x = 4 one second later.
		Object.Destroy (Get ("LockedDoorTrigger"));
		Host.Run (32.5f);
		Assert.Equal (-40, Ghost.transform.position.x);
		Host.Run (1);
		Assert.Equal (4, Ghost.transform.position.x);

		PutGhost (-10);
		var ghost = Ghost.GetComponent<SlendrinaScript> ();
		// Both are set to 1 so that a teleport falls due within the following 1.1 s run, moving
		// the ghost from -10 to 4.
		ghost.Timer = ghost.TeleportTid = 1;
		Host.Run (1.1f);
		Assert.Equal (4, Ghost.transform.position.x);
	}

	[Fact]
	public void TheGhostDoesNotTeleportWhileSeenOrBlocked ()
	{
		var ghost = Ghost.GetComponent<SlendrinaScript> ();
		ghost.Timer = ghost.TeleportTid = 1;
		PutGhost (-5);
		// After PilLeft is held for 0.1 s, the ghost at x = -5 counts as seen, and a seen ghost
		// must not teleport.
		Scenes.Hold (Get<GUITexture> ("PilLeft"), 0.1f);
		Host.Run (1.5f);
		Assert.True (ghost.isVisible);
		Assert.Equal (-5, Ghost.transform.position.x);

		Scenes.Hold (Get<GUITexture> ("PilRight"), 0.1f);
		// The wall at x = -2 stands between the player and the ghost at -5, which sets
		// teleportNotOK and again keeps the ghost in place.
		Scenes.Box (Scenes.Obj ("WallBehind", new Vector3 (-2, 0, 0), null, "Wall"), new Vector3 (0.2f, 4, 4));
		Host.Run (1.5f);
		Assert.True (ghost.teleportNotOK);
		Assert.Equal (-5, Ghost.transform.position.x);
	}

	[Fact]
	public void SeeingTheGhostInRangeDrainsHealthThenItComesBack ()
	{
		var music = Get<AudioSource> ("Music");
		PutGhost (2);
		Host.Run (0.5f);
		Assert.InRange (Health.health, 70, 80);
		Assert.InRange (Get<GUITexture> ("bloodScreen").color.a, 0.2f, 0.3f);
		Assert.True (music.isPlaying);
		// Assert.Single shows the sighting sound plays once during the 0.5 s, not on every frame.
		Assert.Single (Host.Lines, l => l == "sound SoundEffects: SeeSlendrina 0.5");

		Scenes.Hold (Get<GUITexture> ("PilLeft"), 0.1f);
		// Turning away sends the ghost straight back to x = -40 within the same hold, its waiting
		// spot from the start of play.
		Assert.Equal (-40, Ghost.transform.position.x);
		Host.Run (3);
		Assert.Equal (100, Health.health);
		Assert.False (Control.slendrinaAttacked);
		// At first the music is only faded; it stops playing within the next seven seconds.
		Assert.True (music.volume < 1);
		Host.Run (7);
		Assert.False (music.isPlaying);
	}

	[Fact]
	public void TheMusicComesUpAgainInALaterAttack ()
	{
		var music = Get<AudioSource> ("Music");
		PutGhost (2);
		Host.Run (0.5f);
		Scenes.Hold (Get<GUITexture> ("PilLeft"), 0.1f);
		Host.Run (10);
		Assert.False (music.isPlaying);

		PutGhost (-1.5f);
		Host.Run (0.5f);
		// A second sighting, at x = -1.5, must bring the music back near full volume after the
		// first attack faded it out.
		Assert.True (Health.fadeMusic);
		Assert.True (music.isPlaying && music.volume > 0.9f);
	}

	[Fact]
	public void OutOfAttackRangeTheGhostOnlyShows ()
	{
		// At x = 5 the ghost is further away than the attack positions 2 and -1.5 used above, so
		// it shows without draining health.
		PutGhost (5);
		Host.Run (0.5f);
		Assert.True (Ghost.GetComponent<SlendrinaScript> ().isVisible);
		Assert.Equal (100, Health.health);
	}

	[Fact]
	public void EachDeathTakesAHeartAndRespawnsAtTheFurthestCheckpoint ()
	{
		var hearts = Get<playerLifeSystem> ("Hearts");
		Die ();
		Assert.Equal (new Vector3 (0, -1.338002f, 0).ToString (), Where.ToString ());
		Assert.Equal (hearts.heartDead, hearts.heart1.texture);
		Assert.Equal (100, Health.health);
		Assert.True (Control.enabled);
		Assert.False (Health.dead);

		// Each zone is made as a child of the player, so the player stands inside it, and its
		// script is given the Checkpoints holder; unparenting keeps the zone where it was put.
		foreach (var cp in new[] { "checkpoint1", "checkpoint3" }) {
			var zone = Scenes.Obj (cp, Vector3.zero, player);
			Scenes.Box (zone, new Vector3 (2, 2, 2), true);
			var holder = Get ("Checkpoints");
			if (cp == "checkpoint1") Scenes.Add<checkpoint1> (zone).holder = holder;
			else Scenes.Add<checkpoint3> (zone).holder = holder;
			zone.transform.parent = null;
		}
		// Mom is moved off her start so that the respawn's reset to local x = -11.67169 can be
		// seen.
		Get ("Mom").transform.position = new Vector3 (5, 0, 0);
		Health.health = 0;
		// One frame is enough for the death to register: control goes off and Mom is marked dead
		// before any respawn.
		Host.Frame (Dt);
		Assert.True (Health.dead);
		Assert.False (Control.enabled);
		Assert.True (Get<MomWalk> ("Mom").momIsDead);
		Host.Run (6);
		Assert.Equal (new Vector3 (9.373969f, -1.338002f, 49.53052f).ToString (), Where.ToString ());
		Assert.Equal (-11.67169f, Get ("Mom").transform.localPosition.x);
		Assert.False (Get<MomWalk> ("Mom").momIsDead);
		// After the second death heart2 is dark while heart3 is still unspent.
		Assert.Equal (hearts.heartDead, hearts.heart2.texture);
		Assert.NotEqual (hearts.heartDead, hearts.heart3.texture);
	}

	[Fact]
	public void TheThirdDeathOffersALastChanceAndTheFourthEndsTheGame ()
	{
		Die ();
		Die ();
		Die ();
		// The third death brings up the last-chance menu instead of a respawn, with the player
		// still dead.
		Assert.True (Get ("OneMoreChanceMenu").activeSelf);
		Assert.True (Health.dead);

		// Choosing the video hides the menu at once and revives the player within two seconds.
		Scenes.Tap (Get<GUITexture> ("WatchVideo"));
		Assert.False (Get ("OneMoreChanceMenu").activeSelf);
		Host.Run (2);
		Assert.Equal (100, Health.health);
		Assert.False (Health.dead);
		Assert.True (Control.enabled);

		Health.health = 0;
		// A fourth death shows the game-over text while Scen1 is still loaded; the menu level
		// loads only within the next five seconds.
		Host.Run (4.5f);
		Assert.True (Get ("GameOverText").activeSelf);
		Assert.Equal ("Scen1", Application.loadedLevelName);
		Host.Run (5);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void NoThanksEndsTheGame ()
	{
		Die ();
		Die ();
		Die ();
		// Declining the last chance goes straight to game over without waiting for another death.
		Scenes.Tap (Get<GUITexture> ("NoThanks"));
		Assert.True (Get ("GameOverText").activeSelf);
		Assert.False (Get ("OneMoreChanceMenu").activeSelf);
		Host.Run (5);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}
