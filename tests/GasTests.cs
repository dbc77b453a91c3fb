/*
 * Tests the toxic gas: damage on entry and over time, no drain after death, and the two pipes that
 * end it. The constructor sets the drain to 20, places the gas at x = 3 and gives it a trigger
 * box. Each test walks the player with Walk and then checks Health values or the active flags that
 * the pipe scripts switch.
 */
using UnityEngine;
using Xunit;

/// <summary>The gas.</summary>
public class GasTests : PlayingTest
{
	readonly GasDamage gas;

	public GasTests ()
	{
		// A drain of 20 makes the one-second check simple: health should fall by 20, give or take
		// 0.1.
		Health.healthDecrease = 20;
		gas = Get<GasDamage> ("ToxicGas");
		gas.transform.position = new Vector3 (3, -0.338002f, 0);
		Scenes.Box (gas.gameObject, new Vector3 (1, 2, 2), true);
	}

	[Fact]
	public void TheGasTakesFiftyOnEntryAndDrainsOnlyWhileInside ()
	{
		// Walking 1.2 s stops short of the box and 0.2 s more enters it, which takes about 50 at
		// once.
		Walk ("PilRight", 1.2f);
		Assert.Equal (100, Health.health);
		Walk ("PilRight", 0.2f);
		float entered = Health.health;
		Assert.InRange (entered, 45, 50);
		Host.Run (1);
		Assert.InRange (entered - Health.health, 19.9f, 20.1f);
		// Walking back out stops the drain, so another second leaves health unchanged.
		Walk ("PilLeft", 0.8f);
		float outside = Health.health;
		Host.Run (1);
		Assert.Equal (outside, Health.health);
	}

	[Fact]
	public void AFallenPlayerIsNotDrained ()
	{
		// A drain of 100 kills the player within about 0.6 s in the gas, and after that health
		// must not keep falling.
		Health.healthDecrease = 100;
		Walk ("PilRight", 1.3f);
		Host.Run (0.6f);
		Assert.True (Health.dead && gas.playerDead);
		float fallen = Health.health;
		Host.Run (1);
		Assert.Equal (fallen, Health.health);
	}

	[Fact]
	public void TheFittedPipeEndsTheGas ()
	{
		var spot = Zone<SetGasPipeTriggerScript> (-2);
		var use = Wire<UseGasPipe> (Scenes.Button ("UseGasPipe", 600, 100, null, false).gameObject,
			"gasPipeTrigger", spot.gameObject, "DamageTrigger", gas.gameObject);
		PickUp ("pipeTrigger", spot.gameObject, "pipeTexture", use.gameObject);
		Walk ("PilLeft", 1);
		Assert.True (spot.textHolderGasKills.activeSelf);
		Walk ("PilRight", 1);
		Assert.False (spot.textHolderGasKills.activeSelf);

		Scenes.Tap (Thing ("pipe", 3, 1.5f));
		Assert.True (use.gameObject.activeSelf && spot.haveGasPipe);
		Scenes.Tap (use.guiTexture);
		Assert.True (use.gas1.activeSelf == false && gas.gameObject.activeSelf);
		Walk ("PilLeft", 1);
		Assert.Equal (spot.gasPipeOn, spot.gasPipeTexture.texture);
		use.gasWall.SetActive (true);
		Scenes.Tap (use.guiTexture);
		Assert.False (gas.gameObject.activeSelf || use.gasWall.activeSelf || spot.gameObject.activeSelf);
		Assert.True (use.pipeOnWall.activeSelf && use.gas2.activeSelf);
		Assert.True (Printed ("sound SoundEffects: SetUpPipe 0.7"));
		Walk ("PilRight", 3);
		Assert.Equal (100, Health.health);
	}

	[Fact]
	public void PassingSetsOffTheGasAndTheSecondPipeWorksOnlyFromItsSpot ()
	{
		var passing = Zone<PassingGas> (-1.5f, "damageTrigger", gas.gameObject);
		gas.gameObject.SetActive (false);
		passing.gasTrigger2.SetActive (true);
		Walk ("PilLeft", 0.7f);
		Assert.True (gas.gameObject.activeSelf && passing.gas1.activeSelf && passing.gasStopWall.activeSelf);
		Assert.False (passing.gasTrigger2.activeSelf || Get ("Slendrina").activeSelf);
		Assert.True (passing.pipeAnim.animation.IsPlaying ("PipeAnim"));

		var spot = Zone<GasTrigger2> (-4);
		var pickUp = PickUp ("gasTrigger2", spot.gameObject);
		var pipe = Thing ("pipe2", -2, 1.5f);
		Scenes.Tap (pipe);
		Assert.Equal ("pipe2", pipe.tag);
		// A tap away from the spot leaves the pipe's tag as it was; only once the player stands in
		// the GasTrigger2 zone does the next tap use the pipe.
		Walk ("PilLeft", 1.2f);
		Assert.True (pickUp.standInPosGas2);
		Scenes.Tap (pipe);
		Assert.Equal ("null", pipe.tag);
		Assert.True (pickUp.gasStopWall.activeSelf && pickUp.gas1.activeSelf);
		// Both objects are expected to be destroyed, which the implicit bool conversion of Object
		// reports as false.
		Assert.False (spot || pickUp.gasWall);
	}
}
