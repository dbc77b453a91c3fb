using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PlayerAttack : MonoBehaviour {
	public GameObject playerAttackAnim;
	public GameObject player;
	public GameObject soundEffectsHolder;
	
	/// <summary>
	/// Set on a qualifying touch and cleared by swinga after its wait, so taps during a swing start
	/// no second one.
	/// </summary>
	public bool vapenSwingat;
	public bool playerMotWall;
	
    public virtual void Start () {
    }
	
    public virtual void Update () {
		foreach (var touch in (Input.touches as Touch[])) {
			// Only touches that begin on this object's GUI texture count, and none while
			// playerMotWall is true.
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && playerMotWall == false) {
				if (vapenSwingat == false) {
					StartCoroutine(swinga());
				}
				vapenSwingat = true;
			}
		}
    }
	
    public virtual IEnumerator swinga() {
		soundEffectsHolder.GetComponent <SoundEffectsScript>().swingVapen();
		player.GetComponent <SidescrollControl>().playerAttack = true;
		playerAttackAnim.animation.CrossFade("attack");
		// Swing lockout lasts 0.6 seconds from the cross-fade.
		yield return new WaitForSeconds(0.6f);
		vapenSwingat = false;
    }
}
