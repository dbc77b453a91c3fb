/*
 * Applies the difficulty chosen through BetweenSceneScript's static flags to the player's
 * healthDecrease and momDamage when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class GameStartCheck : MonoBehaviour {
	
	public GameObject betweenSceneObject;
	
	public GameObject player;
	
	public virtual void Start() {
		// The flags are checked in order, so easy wins if several are set. If none is set, the
		// inspector values stay.
		if (BetweenSceneScript.difficultyEasy) {
			player.GetComponent<PlayerHealthOwn>().healthDecrease = 40;
			player.GetComponent<CollideWithSkelett>().momDamage = 15;
		} else if (BetweenSceneScript.difficultyMedium) {
			player.GetComponent<PlayerHealthOwn>().healthDecrease = 100;
			player.GetComponent<CollideWithSkelett>().momDamage = 20;
		} else if (BetweenSceneScript.difficultyHard) {
			player.GetComponent<PlayerHealthOwn>().healthDecrease = 150;
			player.GetComponent<CollideWithSkelett>().momDamage = 35;
		}
	}
	
	public virtual void Update() {
	}
}
