/*
 * Central sound player: other scripts find this component on a shared holder object and call one
 * of its public methods, each firing one Inspector-assigned clip through the holder's AudioSource.
 * Play methods use PlayOneShot, which layers clips over whatever is already sounding and leaves
 * the source's assigned clip untouched. electricMotorMetalStop and the skelettRasar coroutine
 * instead call Stop on that same shared source. skelettRasar is an IEnumerator, so it only runs
 * when a caller hands it to StartCoroutine.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Sound effects script.
/// </summary>
[Serializable]
public class SoundEffectsScript : MonoBehaviour
{
	/// <summary>
	/// Each play method below reads exactly one of these clip fields, and nothing in the class
	/// writes them, so their values come only from the Inspector or from other scripts.
	/// </summary>
	public AudioClip SeeSlendrina;
	public AudioClip openCabinetDoor;
	public AudioClip openCloseDoor;
	public AudioClip doorLockedSound;
	public AudioClip doorUnLockedSound;
	public AudioClip SoundError;
	public AudioClip clickButton;
	public AudioClip unlockSafe;
	public AudioClip keypickUp;
	public AudioClip windowSlendrina;
	public AudioClip StairWalking;
	public AudioClip JamedDoor;
	public AudioClip FallsFloorPlayer;
	public AudioClip closeWindow;
	public AudioClip wallSmash;
	public AudioClip OnOffFlashlight;
	public AudioClip FlickerFlashlight;
	public AudioClip dollSeeSound;
	public AudioClip screamingSlendrina;
	public AudioClip placeFuseSound;
	public AudioClip handWindowSound;
	public AudioClip crawlSound;
	public AudioClip paperPickupSound;
	public AudioClip skelettSeeSound;
	public AudioClip ratSound;
	public AudioClip birdsnest;
	public AudioClip tunnaFlytta;
	public AudioClip slendrinaTavla;
	public AudioClip clockMove;
	public AudioClip angryCat;
	public AudioClip vasFlytta;
	public AudioClip hangerDrag;
	public AudioClip bookShelfmove;
	public AudioClip flySlendrina;
	public AudioClip tavlaMom;
	public AudioClip trapYxa;
	public AudioClip touchSkelett;
	public AudioClip SledgeHammer;
	public AudioClip WoodBox;
	public AudioClip removePipe;
	public AudioClip object1PickUp;
	public AudioClip NerHiss;
	public AudioClip ljudKnapp;
	public AudioClip PickUpRope;
	public AudioClip ElectricMotor;
	public AudioClip ElectricMotorMetal;
	public AudioClip SkelettRasarIhop;
	public AudioClip skelettDie;
	public AudioClip prickTryck;
	public AudioClip RustyPlate;
	public AudioClip openPadLock;
	public AudioClip KeyOnWet;
	public AudioClip PickUpPipe;
	public AudioClip SetUpPipe;
	public AudioClip PipeFall;
	public AudioClip HyllaRasar;
	public AudioClip PickUpVapen;
	public AudioClip SwingVapen;
	public AudioClip MomRoar;
	public AudioClip MomHitPlayer;
	public AudioClip PlayerHitMom;
	public AudioClip MomDie;
	public AudioClip JailDoor;
	public AudioClip JailDoorUnlock;
	public AudioClip MoveBarrels;
	public AudioClip PickUpBarrel;
	public AudioClip BarrelDrop;
	public AudioClip UseLighter;
	public AudioClip ClimbLadder;
	public AudioClip BatsSound;
	public AudioClip StartSound;

	public virtual void start ()
	{
	}

	/// <summary>
	/// The second PlayOneShot argument scales the AudioSource's own volume: 0.5 here means that
	/// with the source at 0.8 this clip is heard at 0.4.
	/// </summary>
	public virtual void seeSlendrina ()
	{
		// GetComponent searches this GameObject for its AudioSource on every call instead of
		// caching it, so each method depends on an AudioSource being present on the holder object.
		GetComponent<AudioSource>().PlayOneShot (SeeSlendrina, 0.5f);
	}

	/// <summary>
	/// A scale of 1 plays the clip at exactly the source's volume; most methods in this class use
	/// it.
	/// </summary>
	public virtual void cabinetOpen ()
	{
		GetComponent<AudioSource>().PlayOneShot (openCabinetDoor, 1f);
	}
  

	/// <summary>
	/// Because PlayOneShot never replaces AudioSource.clip, calling this twice in quick succession
	/// layers two copies of the door clip instead of restarting one.
	/// </summary>
	public virtual void DoorOpenClosed ()
	{
		GetComponent<AudioSource>().PlayOneShot (openCloseDoor, 1f);
	}

	public virtual void DoorLocked ()
	{
		GetComponent<AudioSource>().PlayOneShot (doorLockedSound, 1f);
	}

	public virtual void DoorUnLocked ()
	{
		GetComponent<AudioSource>().PlayOneShot (doorUnLockedSound, 1f);
	}

	public virtual void errorSound ()
	{
		GetComponent<AudioSource>().PlayOneShot (SoundError, 1f);
	}

	/// <summary>
	/// Scaled to 0.3, the same as playerFallFloor and smashWall: with the source at full volume 1,
	/// the click plays at 0.3.
	/// </summary>
	public virtual void buttonPress ()
	{
		GetComponent<AudioSource>().PlayOneShot (clickButton, 0.3f);
	}

	/// <summary>
	/// A 0.4 scale means a source volume of 0.5 gives this clip 0.2.
	/// </summary>
	public virtual void safeUnlock ()
	{
		GetComponent<AudioSource>().PlayOneShot (unlockSafe, 0.4f);
	}

	public virtual void pickUpKey ()
	{
		GetComponent<AudioSource>().PlayOneShot (keypickUp, 1f);
	}

	public virtual void slendrinaWindow ()
	{
		GetComponent<AudioSource>().PlayOneShot (windowSlendrina, 1f);
	}

	public virtual void WalkStairs ()
	{
		GetComponent<AudioSource>().PlayOneShot (StairWalking, 1f);
	}

	/// <summary>
	/// The this. prefix performs the same lookup as the bare GetComponent calls elsewhere.
	/// </summary>
	public virtual void DoorJamed ()
	{
		this.GetComponent<AudioSource>().PlayOneShot (JamedDoor, 1f);
	}

	public virtual void playerFallFloor ()
	{
		GetComponent<AudioSource>().PlayOneShot (FallsFloorPlayer, 0.3f);
	}

	public virtual void windowClose ()
	{
		GetComponent<AudioSource>().PlayOneShot (closeWindow, 1f);
	}

	public virtual void smashWall ()
	{
		GetComponent<AudioSource>().PlayOneShot (wallSmash, 0.3f);
	}

	public virtual void flashFlicker ()
	{
		GetComponent<AudioSource>().PlayOneShot (FlickerFlashlight, 1f);
	}

	public virtual void flashLightOnOff ()
	{
		GetComponent<AudioSource>().PlayOneShot (OnOffFlashlight, 1f);
	}

	public virtual void seeDollSound ()
	{
		GetComponent<AudioSource>().PlayOneShot (dollSeeSound, 1f);
	}

	/// <summary>
	/// The quietest scale in the class, 0.1: with the source at 0.5, the clip plays at 0.05.
	/// </summary>
	public virtual void slendrinaScream ()
	{
		GetComponent<AudioSource>().PlayOneShot (screamingSlendrina, 0.1f);
	}

	public virtual void fuseOnPlace ()
	{
		GetComponent<AudioSource>().PlayOneShot (placeFuseSound, 1f);
	}

	public virtual void handWindow ()
	{
		GetComponent<AudioSource>().PlayOneShot (handWindowSound, 1f);
	}

	public virtual void crawl ()
	{
		GetComponent<AudioSource>().PlayOneShot (crawlSound, 1f);
	}

	/// <summary>
	/// 0.6 scale, shared with pickUpPipe and momRoar.
	/// </summary>
	public virtual void pickUpPaper ()
	{
		GetComponent<AudioSource>().PlayOneShot (paperPickupSound, 0.6f);
	}

	public virtual void seeSkelett ()
	{
		GetComponent<AudioSource>().PlayOneShot (skelettSeeSound, 1f);
	}

	public virtual void ratNoice ()
	{
		GetComponent<AudioSource>().PlayOneShot (ratSound, 1f);
	}

	public virtual void birdsNest ()
	{
		GetComponent<AudioSource>().PlayOneShot (birdsnest, 1f);
	}

	public virtual void flyttaTunna ()
	{
		GetComponent<AudioSource>().PlayOneShot (tunnaFlytta, 1f);
	}

	/// <summary>
	/// 0.7 scale, shared with setUpPipe.
	/// </summary>
	public virtual void touchSlendrinaTavla ()
	{
		GetComponent<AudioSource>().PlayOneShot (slendrinaTavla, 0.7f);
	}

	public virtual void moveClock ()
	{
		GetComponent<AudioSource>().PlayOneShot (clockMove, 1f);
	}

	/// <summary>
	/// 0.5 scale, the same as seeSlendrina, keyOnWet and the skelettDie clip in skelettRasar.
	/// </summary>
	public virtual void catAngry ()
	{
		GetComponent<AudioSource>().PlayOneShot (angryCat, 0.5f);
	}

	public virtual void flyttaVas ()
	{
		GetComponent<AudioSource>().PlayOneShot (vasFlytta, 1f);
	}

	public virtual void dragHanger ()
	{
		GetComponent<AudioSource>().PlayOneShot (hangerDrag, 1f);
	}

	public virtual void moveBookShelf ()
	{
		GetComponent<AudioSource>().PlayOneShot (bookShelfmove, 1f);
	}

	public virtual void slendrinaFly ()
	{
		this.GetComponent<AudioSource>().PlayOneShot (flySlendrina, 1f);
	}

	public virtual void momTavla ()
	{
		GetComponent<AudioSource>().PlayOneShot (tavlaMom, 1f);
	}

	public virtual void yxaTrap ()
	{
		GetComponent<AudioSource>().PlayOneShot (trapYxa, 1f);
	}

	public virtual void skelettTouch ()
	{
		GetComponent<AudioSource>().PlayOneShot (touchSkelett, 1f);
	}

	public virtual void sledgeHammer ()
	{
		GetComponent<AudioSource>().PlayOneShot (SledgeHammer, 1f);
	}

	public virtual void woodBox ()
	{
		GetComponent<AudioSource>().PlayOneShot (WoodBox, 1f);
	}

	public virtual void pipeRemove ()
	{
		GetComponent<AudioSource>().PlayOneShot (removePipe, 1f);
	}

	public virtual void pickUpObject1 ()
	{
		GetComponent<AudioSource>().PlayOneShot (object1PickUp, 1f);
	}

	public virtual void hissNer ()
	{
		GetComponent<AudioSource>().PlayOneShot (NerHiss, 1f);
	}

	public virtual void knappLjud ()
	{
		GetComponent<AudioSource>().PlayOneShot (ljudKnapp, 1f);
	}

	public virtual void pickUpRope ()
	{
		GetComponent<AudioSource>().PlayOneShot (PickUpRope, 1f);
	}

	/// <summary>
	/// ElectricMotor and ElectricMotorMetal are one-shots like every other clip; the only silencing
	/// this class offers for them is the Stop in electricMotorMetalStop.
	/// </summary>
	public virtual void electricMotor ()
	{
		GetComponent<AudioSource>().PlayOneShot (ElectricMotor, 1f);
	}

	public virtual void electricMotorMetal ()
	{
		GetComponent<AudioSource>().PlayOneShot (ElectricMotorMetal, 1f);
	}

	/// <summary>
	/// Stop takes no clip, so it acts on the whole shared AudioSource rather than on
	/// ElectricMotorMetal alone, whichever method last used the source.
	/// </summary>
	public virtual void electricMotorMetalStop ()
	{
		GetComponent<AudioSource>().Stop ();
	}

	/// <summary>
	/// skelettRasarIhop.skelettwalks calls this and, in the same step, starts skelettRasar, whose
	/// Stop on this source comes 0.8 s later.
	/// </summary>
	public virtual void skelettRasarIhop ()
	{
		GetComponent<AudioSource>().PlayOneShot (SkelettRasarIhop, 1f);
	}

	public virtual void tryckPrick ()
	{
		GetComponent<AudioSource>().PlayOneShot (prickTryck, 1f);

	}

	public virtual void rustyPlate ()
	{
		GetComponent<AudioSource>().PlayOneShot (RustyPlate, 1f);
	}

	public virtual void padlockOpen ()
	{
		GetComponent<AudioSource>().PlayOneShot (openPadLock, 1f);
	}

	public virtual void keyOnWet ()
	{
		GetComponent<AudioSource>().PlayOneShot (KeyOnWet, 0.5f);
	}

	public virtual void pickUpPipe ()
	{
		GetComponent<AudioSource>().PlayOneShot (PickUpPipe, 0.6f);
	}

	public virtual void setUpPipe ()
	{
		GetComponent<AudioSource>().PlayOneShot (SetUpPipe, 0.7f);
	}

	public virtual void pipeFall ()
	{
		GetComponent<AudioSource>().PlayOneShot (PipeFall, 1f);
	}

	public virtual void hyllaRasar ()
	{
		GetComponent<AudioSource>().PlayOneShot (HyllaRasar, 1f);
	}

	public virtual void pickUpVapen ()
	{
		GetComponent<AudioSource>().PlayOneShot (PickUpVapen, 1f);
	}

	public virtual void swingVapen ()
	{
		GetComponent<AudioSource>().PlayOneShot (SwingVapen, 1f);
	}

	public virtual void momRoar ()
	{
		GetComponent<AudioSource>().PlayOneShot (MomRoar, 0.6f);
	}

	public virtual void momHitPlayer ()
	{
		GetComponent<AudioSource>().PlayOneShot (MomHitPlayer, 1f);
	}

	public virtual void playerHitMom ()
	{
		GetComponent<AudioSource>().PlayOneShot (PlayerHitMom, 1f);
	}

	public virtual void momDie ()
	{
		GetComponent<AudioSource>().PlayOneShot (MomDie, 1f);
	}

	public virtual void jailDoor ()
	{
		GetComponent<AudioSource>().PlayOneShot (JailDoor, 1f);
	}




	public virtual void jailDoorUnlock ()
	{
		GetComponent<AudioSource>().PlayOneShot (JailDoorUnlock, 1f);
	}






	public virtual void moveBarrels ()
	{
		GetComponent<AudioSource>().PlayOneShot (MoveBarrels, 1f);
	}


	public virtual void pickUpBarrel ()
	{
		GetComponent<AudioSource>().PlayOneShot (PickUpBarrel, 1f);
	}

	public virtual void barrelDrop ()
	{
		GetComponent<AudioSource>().PlayOneShot (BarrelDrop, 1f);
	}

	public virtual void useLighter ()
	{
		this.GetComponent<AudioSource>().PlayOneShot (UseLighter, 1f);
	}

	public virtual void climbLadder ()
	{
		this.GetComponent<AudioSource>().PlayOneShot (ClimbLadder, 1f);
	}

	public virtual void batsSound ()
	{
		GetComponent<AudioSource>().PlayOneShot (BatsSound, 1f);
	}



	public virtual void startSound ()
	{
		GetComponent<AudioSource>().PlayOneShot (StartSound, 1f);
	}

	/// <summary>
	/// Must be started with StartCoroutine, and runs on the component that started it: skelettwalks
	/// starts it on its own trigger object, which lives 7.5 s, well beyond this 0.8 s wait.
	/// </summary>
	public virtual IEnumerator skelettRasar ()
	{
		// WaitForSeconds counts scaled game time, so while Time.timeScale is 0 the coroutine does
		// not reach the Stop.
		yield return new WaitForSeconds (0.8f);
		// The Stop runs before the death clip is queued, so it never cuts skelettDie itself; it
		// applies to the whole shared source.
		GetComponent<AudioSource>().Stop ();
		// skelettDie plays at half the source's volume.
		GetComponent<AudioSource>().PlayOneShot (skelettDie, 0.5f);
	}
}
