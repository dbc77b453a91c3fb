/*
 * Tracks the player's health and runs the death, respawn and game-over sequence. DecreaseHealth
 * and DecreaseHealthGas subtract a per-frame amount and tint bloodScreen in step with lost health,
 * while Update regenerates health through IncreaseHealth when the increaseON/decreaseON flags
 * allow it. When health drops to zero, Update runs the death branch once, guarded by dead, and
 * starts checkIfContinue. After a pause, that coroutine either respawns the player at the highest
 * reached checkpoint, opens the one-more-chance menu, or runs gameOver, depending on the heart
 * counter kept by playerLifeSystem. Fade drives the blackScreen alpha that hides each transition.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayerHealthOwn : MonoBehaviour
{
    /// <summary>
    /// Red overlay whose alpha equals the fraction of health lost; Start replaces the inspector
    /// value with the object named "bloodScreen" when one exists.
    /// </summary>
    public GUITexture bloodScreen;
    /// <summary>
    /// Start copies this into startingHealth, but Update and checkIfContinue compare against and
    /// reset to the literal 100.
    /// </summary>
    public float health = 100;
    /// <summary>
    /// Health lost per second while a damage method is called every frame, because each call scales
    /// it by Time.deltaTime.
    /// </summary>
    public float healthDecrease;
    /// <summary>
    /// Regeneration rate before IncreaseHealth divides it by 3.
    /// </summary>
    public float healthIncrease;
    public GameObject screenSoundHolder;

    float startingHealth = 100;
    float decayModifier;
    /// <summary>
    /// Stays true from the frame health reaches zero until the respawn sequence finishes, so the
    /// death branch in Update runs once per death.
    /// </summary>
    public bool dead;
    public bool healthUnder;
    public GameObject recoverFromMom;
    public GameObject playerAnimHolder;
    public GameObject cameraFollow;
    public GameObject mom;
    public GameObject momAnim;
    public GameObject pilLeft;
    public GameObject pilRight;
    public GameObject attackButton;
    public GameObject playerFootstepHolder;
    public GameObject doorafterDead;
    public GameObject heartHolder;
    public GUITexture blackScreen;
    /// <summary>
    /// Once set, Update calls fadeDown on the screen music every frame; this class never clears it.
    /// </summary>
    public bool fadeMusic;
    /// <summary>
    /// Fraction of a full fade covered per second, so 1 gives a fade of about one second and 2
    /// about half a second.
    /// </summary>
    public float fadeBlackspeed = 1;

    public GameObject checkpointHolder;
    public Transform playerPosition;
    public Transform player;
    public Transform target;
    public GameObject flashlight;
    public GameObject gameOverText;
    public GameObject slendrina;
    public bool momDead;
    public bool carryingVapen;
    public GameObject ToxicGasHolder;
    public GameObject gasSoundHolder;
    public GameObject momSoundHolder;
    public Transform momPosAfterPlayerDead;
    /// <summary>
    /// Update regenerates only while increaseON is set and decreaseON is not; both are cleared in
    /// Update once health is at least 100.
    /// </summary>
    public bool decreaseON;
    public bool increaseON;
    public GameObject rainSoundHolder;
    /// <summary>
    /// Set after the first time the heart counter reaches 3, so the next such death goes to
    /// gameOver instead of the menu.
    /// </summary>
    public bool OneMoreChance;
    public GameObject OneMoreChanceMenu;

    /// <summary>
    /// Captures the full-health value and starts with a fully transparent blood overlay.
    /// </summary>
    public void Start ()
    {
        startingHealth = health;
        decayModifier = startingHealth / healthDecrease;
        GameObject bloodScreenObj = GameObject.Find ("bloodScreen");
        if (bloodScreenObj) bloodScreen = bloodScreenObj.GetComponent<GUITexture> ();

        // Color is a struct, so it is copied, changed and assigned back; the same pattern is used
        // for every alpha change below.
        Color tempColor = bloodScreen.color;
        tempColor.a = 0;
        bloodScreen.color = tempColor;
    }

    public void Update ()
    {

        if (fadeMusic)
            screenSoundHolder.GetComponent<PlayMusic> ().fadeDown ();

        // At full health, clears the recovery flag on CollideWithSkelett and marks health as no
        // longer under full.
        if (health >= 100) {
            recoverFromMom.GetComponent<CollideWithSkelett> ().healthBack = false;
            healthUnder = false;
        }

        // Runs once per death: freezes the gas damage and player control, plays the death
        // animation, shifts the camera and hides controls before checkIfContinue decides what
        // follows.
        if (!dead && health <= 0) {
            ToxicGasHolder.GetComponent<GasDamage> ().playerDead = true;
            dead = true;

            // Each death adds one to the counter that checkIfContinue compares with 3.
            heartHolder.GetComponent<playerLifeSystem> ().heartCounter += 1;
            recoverFromMom.GetComponent<SidescrollControl> ().enabled = false;

            playerAnimHolder.animation.Play ("playerDead");
            cameraFollow.transform.localPosition = new Vector3 (0.6870737f, -0.1001143f, 6.006589E-08f);
            // While the mom is alive, MomWalk is told momIsDead and she is cross-faded to idle;
            // checkIfContinue clears the flag again on respawn.
            if (!momDead) {
                mom.GetComponent<MomWalk> ().momIsDead = true;
                momAnim.animation.CrossFade ("MomIdle");
            }
            playerFootstepHolder.GetComponent<FootSteps> ().stopwalk ();
            pilLeft.SetActive (false);
            pilRight.SetActive (false);

            if (carryingVapen)
                attackButton.SetActive (false);

            doorafterDead.SetActive (false);

            StartCoroutine (checkIfContinue ());
            
        }
        // Regeneration applies one IncreaseHealth step per frame; timerIncrease sets increaseON,
        // and DecreaseHealth's decreaseON blocks it.
        if (!decreaseON && increaseON && health < 100)
            IncreaseHealth ();

        // Stops further regeneration once full; this is also the only place decreaseON is cleared.
        if (health >= 100) {
            increaseON = false;
            decreaseON = false;
        }
    }

    /// <summary>
    /// Applies one frame of gas damage without touching decreaseON or the music, so the
    /// regeneration timer is the only recovery control here.
    /// </summary>
    public void DecreaseHealthGas ()
    {
        // Each call starts another 4-second timer, so steady gas exposure adds one per frame; the
        // first to finish enables regeneration, even if gas damage is still being applied.
        StartCoroutine (timerIncrease ());
        health -= healthDecrease * Time.deltaTime;
        // Overlay alpha is the lost fraction: with startingHealth 100 and health 75, alpha is 1 -
        // 0.75 = 0.25; at zero health it is fully opaque.
        float newAlfa = 1 - (health / startingHealth);
        Color tempColor = bloodScreen.color;
        tempColor.a = newAlfa;
        bloodScreen.color = tempColor;
        healthUnder = true;
    }

    /// <summary>
    /// Waits 4 seconds, then enables regeneration only if health is still below 100.
    /// </summary>
    public IEnumerator timerIncrease ()
    {
        yield return new WaitForSeconds (4);
        if (health < 100)
            increaseON = true;
    }

    /// <summary>
    /// Applies one frame of damage, for example healthDecrease 10 at deltaTime 0.02 removes 0.2,
    /// and raises the screen music.
    /// </summary>
    public void DecreaseHealth ()
    {
        // Setting this blocks Update's regeneration until health is back at 100.
        decreaseON = true;
        Debug.Log ("Decrease Health!!");
        health -= healthDecrease * Time.deltaTime;
        screenSoundHolder.GetComponent<PlayMusic> ().fadeUp ();
        float newAlfa = 1 - (health / startingHealth);
        Color tempColor = bloodScreen.color;
        tempColor.a = newAlfa;
        bloodScreen.color = tempColor;
        healthUnder = true;
    }

    /// <summary>
    /// One frame of regeneration: with healthIncrease 30 and deltaTime 0.02, health rises by 30 ×
    /// 0.02 / 3 = 0.2.
    /// </summary>
    public void IncreaseHealth ()
    {
        Debug.Log ("Increase Health!!");
        health += healthIncrease * Time.deltaTime / 3;
        float newAlfa = 1 - (health / startingHealth);
        Color tempColor = bloodScreen.color;
        tempColor.a = newAlfa;
        bloodScreen.color = tempColor;
        fadeMusic = true;
        // Clamps at startingHealth and resets the attack and seen-sound flags on SidescrollControl
        // once health is full again.
        if (health >= startingHealth) {
            player.GetComponent<SidescrollControl> ().slendrinaAttacked = false;
            player.GetComponent<SidescrollControl> ().hasPlayedSeenSound = false;
            health = startingHealth;
        }
    }

    /// <summary>
    /// Waits 3 seconds after death, then chooses between the last-chance menu, game over and a
    /// checkpoint respawn.
    /// </summary>
    public IEnumerator checkIfContinue ()
    {
        yield return new WaitForSeconds (3);

        // At 3 or more hearts used, the first time opens OneMoreChanceMenu behind a black screen;
        // a later time runs gameOver.
        if (heartHolder.GetComponent<playerLifeSystem> ().heartCounter >= 3) {
            if (!OneMoreChance) {
                yield return StartCoroutine (Fade (0, 1, 2));
                fadeMusic = true;
                gasSoundHolder.GetComponent<playGasSound> ().gasNo ();
                momSoundHolder.GetComponent<MomFadingSound> ().fadeDown ();
                slendrina.GetComponent<SlendrinaScript> ().TeleportAway ();
                heartHolder.GetComponent<playerLifeSystem> ().takeHeart ();
                OneMoreChanceMenu.SetActive (true);
                OneMoreChance = true;
            } else StartCoroutine (gameOver ());
        } else {
            // Normal respawn: fade to black, silence the gas and mom sounds, then reset health and
            // the overlay while the screen is hidden.
            yield return StartCoroutine (Fade (0, 1, 2));
            fadeMusic = true;
            gasSoundHolder.GetComponent<playGasSound> ().gasNo ();
            momSoundHolder.GetComponent<MomFadingSound> ().fadeDown ();
            health = 100;
            Color tempColor = bloodScreen.color;
            tempColor.a = 0;
            bloodScreen.color = tempColor;
            slendrina.GetComponent<SlendrinaScript> ().TeleportAway ();
            heartHolder.GetComponent<playerLifeSystem> ().takeHeart ();
            playerAnimHolder.animation.Stop ("playerDead");
            playerAnimHolder.animation.CrossFade ("Idle");
            cameraFollow.transform.localPosition = new Vector3 (1.850379f, -0.1001143f, 0);
            // Checkpoints are tested from 4 down to 1, so the highest reached flag wins; if none
            // is set, the player keeps its current position.
            if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint4) {
                playerPosition.transform.position = new Vector3 (-27.66852f, -1.338002f, 19.79f);
                player.transform.localPosition = new Vector3 (0, 1, 0);
                playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
                flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
                flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
                Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
            } else if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint3) {
                playerPosition.transform.position = new Vector3 (9.373969f, -1.338002f, 49.53052f);
                player.transform.localPosition = new Vector3 (0, 1, 0);
                playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
                flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
                flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
                Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
            } else if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint2) {
                playerPosition.transform.position = new Vector3 (1.873922f, -1.338002f, 31.00503f);
                player.transform.localPosition = new Vector3 (0, 1, 0);
                playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
                flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
                flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
                Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
                // Only a checkpoint 2 respawn also lowers the rain volume.
                rainSoundHolder.audio.volume = 0.1f;
            } else if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint1) {
                playerPosition.transform.position = new Vector3 (21.21771f, -1.338002f, -0.06287026f);
                player.transform.localPosition = new Vector3 (0, 1, 0);
                playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
                flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
                flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
                Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
            }

            // Clears momIsDead and returns the mom to a fixed local position with her roar able to
            // play again.
            if (!momDead) {
                mom.GetComponent<MomWalk> ().momIsDead = false;
                momPosAfterPlayerDead.transform.localPosition = new Vector3 (-11.67169f, -0.8495214f, 1.825155f);
                momPosAfterPlayerDead.GetComponent<MomWalk> ().roarHasPlayed = false;
            }
            player.GetComponent<SidescrollControl> ().enabled = true;

            pilLeft.SetActive (true);
            pilRight.SetActive (true);
            ToxicGasHolder.GetComponent<GasDamage> ().playerDead = false;
            // Waits for the fade back from black before restoring the attack button and clearing
            // dead, so the death branch cannot fire again during the fade.
            yield return StartCoroutine (Fade (1, 0, 2));
            if (carryingVapen) {
                attackButton.SetActive (true);
                attackButton.GetComponent<PlayerAttack> ().vapenSwingat = false;
            }
            momSoundHolder.SetActive (false);
            dead = false;
            doorafterDead.SetActive (true);

        }
    }

    /// <summary>
    /// Lerps blackScreen alpha from startLevel toward endLevel, advancing t by Time.deltaTime ×
    /// fadeBlackspeed each frame; the duration argument does not affect timing.
    /// </summary>
    public IEnumerator Fade (float startLevel, float endLevel, float duration)
    {
        float t = 0.0f;

        while (t < 1.0f) {
            float a = Mathf.Lerp (startLevel, endLevel, t);
            Color tempColor = blackScreen.color;
            tempColor.a = a;
            blackScreen.color = tempColor;

            yield return null;
            // Incremented after the yield, so the first frame shows exactly startLevel.
            t += Time.deltaTime * fadeBlackspeed;
        }
    }

    /// <summary>
    /// Repeats the respawn half of checkIfContinue without the wait, fade-out or heart check,
    /// fading blackScreen from 1 to 0.
    /// </summary>
    public IEnumerator TheLastChance ()
    {
        health = 100;
        Color tempColor = bloodScreen.color;
        tempColor.a = 0;
        bloodScreen.color = tempColor;
        playerAnimHolder.animation.Stop ("playerDead");
        playerAnimHolder.animation.CrossFade ("Idle");
        cameraFollow.transform.localPosition = new Vector3 (1.850379f, -0.1001143f, 0);
        if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint4) {
            playerPosition.transform.position = new Vector3 (-27.66852f, -1.338002f, 19.79f);
            player.transform.localPosition = new Vector3 (0, 1, 0);
            playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
            flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
            flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
            Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
        } else if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint3) {
            playerPosition.transform.position = new Vector3 (9.373969f, -1.338002f, 49.53052f);
            player.transform.localPosition = new Vector3 (0, 1, 0);
            playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
            flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
            flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
            Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
        } else if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint2) {
            playerPosition.transform.position = new Vector3 (1.873922f, -1.338002f, 31.00503f);
            player.transform.localPosition = new Vector3 (0, 1, 0);
            playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
            flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
            flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
            Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
            rainSoundHolder.audio.volume = 0.1f;
        } else if (checkpointHolder.GetComponent<checkPointSystem> ().checkPoint1) {
            playerPosition.transform.position = new Vector3 (21.21771f, -1.338002f, -0.06287026f);
            player.transform.localPosition = new Vector3 (0, 1, 0);
            playerAnimHolder.transform.localRotation = Quaternion.Euler (0, 0, 0);
            flashlight.transform.localRotation = Quaternion.Euler (0, 180, 82.4764f);
            flashlight.transform.localPosition = new Vector3 (-2.19017f, -2.391136f, 0.3876945f);
            Camera.main.transform.localPosition = new Vector3 (target.position.y, 1.373329f, -1.404306f);
        }
        
        if (!momDead) {
            mom.GetComponent<MomWalk> ().momIsDead = false;
            momPosAfterPlayerDead.transform.localPosition = new Vector3 (-11.67169f, -0.8495214f, 1.825155f);
            momPosAfterPlayerDead.GetComponent<MomWalk> ().roarHasPlayed = false;
        }
        player.GetComponent<SidescrollControl> ().enabled = true;
        
        pilLeft.SetActive (true);
        pilRight.SetActive (true);
        ToxicGasHolder.GetComponent<GasDamage> ().playerDead = false;
        yield return StartCoroutine (Fade (1, 0, 2));
        if (carryingVapen) {
            attackButton.SetActive (true);
            attackButton.GetComponent<PlayerAttack> ().vapenSwingat = false;
        }
        momSoundHolder.SetActive (false);
        dead = false;
        doorafterDead.SetActive (true);

    }

    /// <summary>
    /// Fades to black, stops the sounds, removes a heart and shows the game-over text, then loads
    /// the "Menu" scene after 5 seconds.
    /// </summary>
    public IEnumerator gameOver ()
    {
        yield return StartCoroutine (Fade (0, 1, 2));
        fadeMusic = true;
        gasSoundHolder.GetComponent<playGasSound> ().gasNo ();
        momSoundHolder.GetComponent<MomFadingSound> ().fadeDown ();
        slendrina.GetComponent<SlendrinaScript> ().TeleportAway ();
        heartHolder.GetComponent<playerLifeSystem> ().takeHeart ();
        gameOverText.SetActive (true);
        yield return new WaitForSeconds (5);
        // The scene change takes effect after this frame, so the log line below still runs.
        Application.LoadLevel ("Menu");
        Debug.Log ("Player Dead!!");
    }

    /// <summary>
    /// Shows the game-over text right away, with no fade or sound changes, and leaves the scene
    /// change to EndTheGame.
    /// </summary>
    public void gameOverAfterVideo ()
    {
        gameOverText.SetActive (true);
        StartCoroutine (EndTheGame ());
    }

    /// <summary>
    /// Waits 5 seconds, then loads the "Menu" scene.
    /// </summary>
    public IEnumerator EndTheGame ()
    {
        yield return new WaitForSeconds (5);
        Application.LoadLevel ("Menu");
        Debug.Log ("Player Dead!!");
    }
}
