/*
 * Plays the ending cutscene as a chain of coroutines. endBlow removes the barrel and the controls,
 * runs the camera animation, and after 7 seconds sets off the explosion and swaps the mountain for
 * debris. playerOut then walks the player and the girl, throws the flashlight and walks on.
 * cameraZoom zooms the camera, replaces the player with the ghost hand, shows the end text and
 * loads the Menu scene. endBlow is the entry point, and each later coroutine is started only by
 * the one before it.
 */
using System;
using UnityEngine;

[Serializable]
public class EndBlowUp : MonoBehaviour {
	
	public GameObject explosion;
	
	public GameObject smoke;
	
	public GameObject stoneFront;
	
	public GameObject stoneBack;
	
	public GameObject mountain;
	
	public GameObject endCameraAnim;
	
	public GameObject soundEffectsHolder;
	
	public GameObject lighterSymbol;
	
	public GameObject right;
	
	public GameObject left;
	
	public GameObject player;
	
	public GameObject playerAnim;
	
	public GameObject GirlAnim;
	
	public GameObject barrel;
	
	public GameObject flashlight;
	
	/// <summary>
	/// Set by cameraZoom and cleared by Update once the orthographic size reaches 1.
	/// </summary>
	public bool cameraZoomOn;
	
	/// <summary>
	/// Rate per second at which the orthographic size shrinks while zooming.
	/// </summary>
	public float timerSize;
	
	/// <summary>
	/// Downward camera speed per second while zooming.
	/// </summary>
	public float timerPos;
	
	public GameObject ghostHand;
	
	public GameObject blackScreen;
	
	public GameObject footstepsHolder;
	
	public GameObject TheEndText;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (cameraZoomOn) {
			// Scaled by Time.deltaTime so the zoom does not depend on frame rate. For example, a
			// timerSize of 0.5 takes a size of 5 down to 1 in 8 seconds.
			endCameraAnim.GetComponent<Camera>().orthographicSize = endCameraAnim.GetComponent<Camera>().orthographicSize - timerSize * Time.deltaTime;
			Vector3 cameraPosition = endCameraAnim.transform.position;
			cameraPosition.y = endCameraAnim.transform.position.y - timerPos * Time.deltaTime;
			endCameraAnim.transform.position = cameraPosition;
		}
		// Checked every frame, so the last step can take the size slightly below 1 before this
		// stops the zoom.
		if (endCameraAnim.GetComponent<Camera>().orthographicSize <= 1) cameraZoomOn = false;
	}
	
	public virtual System.Collections.IEnumerator endBlow() {
		Destroy(barrel);
		right.SetActive(false);
		left.SetActive(false);
		endCameraAnim.animation.Play("EndCameraAnim");
		yield return new WaitForSeconds(7);
		Destroy(lighterSymbol);
		endCameraAnim.animation.Play("EndCameraShakeAnim");
		soundEffectsHolder.GetComponent<ExplosionSound>().explosion();
		explosion.SetActive(true);
		smoke.SetActive(true);
		stoneFront.SetActive(true);
		stoneBack.SetActive(true);
		mountain.SetActive(false);
		StartCoroutine(playerOut());
	}
	
	public virtual System.Collections.IEnumerator playerOut() {
		yield return new WaitForSeconds(3);
		Debug.Log("Player Out!!");
		player.SetActive(true);
		playerAnim.animation.CrossFade("Walk");
		playerAnim.animation["Walk"].speed = 1.9f;
		footstepsHolder.GetComponent<FootstepsEnd>().PlayerFootsteps();
		GirlAnim.animation.CrossFade("GirlWalk");
		GirlAnim.animation["GirlWalk"].speed = 2;
		yield return new WaitForSeconds(5);
		GirlAnim.animation.CrossFade("GirlIdle");
		footstepsHolder.GetComponent<FootstepsEnd>().PlayerFootstepsStop();
		playerAnim.animation.CrossFade("PlayerEndThrowFlashlight");
		yield return new WaitForSeconds(1.5f);
		soundEffectsHolder.GetComponent<ExplosionSound>().dropFlashlight();
		yield return new WaitForSeconds(1.5f);
		// Unparenting leaves the flashlight where it is while the player walks away.
		flashlight.transform.parent = null;
		playerAnim.animation.CrossFade("Walk2");
		playerAnim.animation["Walk2"].speed = 1.9f;
		GirlAnim.animation.CrossFade("GirlWalk");
		GirlAnim.animation["GirlWalk"].speed = 2;
		footstepsHolder.GetComponent<FootstepsEnd>().PlayerFootsteps();
		footstepsHolder.GetComponent<FootstepsEnd>().fade = true;
		StartCoroutine(cameraZoom());
	}
	
	public virtual System.Collections.IEnumerator cameraZoom() {
		cameraZoomOn = true;
		yield return new WaitForSeconds(6);
		soundEffectsHolder.GetComponent<ExplosionSound>().handGround();
		player.SetActive(false);
		ghostHand.SetActive(true);
		yield return new WaitForSeconds(4);
		blackScreen.SetActive(true);
		yield return new WaitForSeconds(1);
		TheEndText.SetActive(true);
		soundEffectsHolder.GetComponent<ExplosionSound>().theEnd();
		yield return new WaitForSeconds(5);
		TheEndText.SetActive(false);
		yield return new WaitForSeconds(4);
		Application.LoadLevel("Menu");
	}
}
