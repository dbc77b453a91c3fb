using System.Linq;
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

	/// <summary>Scen1 after its first frame, with the given difficulty flag already set.</summary>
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
