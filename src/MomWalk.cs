/*
 * Drives an enemy that acts once okMoving is set. Each frame she casts a 10-unit ray forward, and
 * if it hits the Player she roars once. Within closeDistance she plays her attack animation.
 * Otherwise she speeds up the player and footstep pitch, shows the heart display and walks
 * forward. Each playerVapen hit costs 20 health and briefly blocks attacks. At zero health,
 * momDead disables her colliders and the weapon, restores the player's speed, spawns a key and
 * destroys her after sinking.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MomWalk : MonoBehaviour {


	public float speed;	
	public bool okMoving;
	public Transform player;
	public Transform momAnim;
	Transform myTransform;							
	public float closeDistance = 1.0f;
	
	public float health = 100.0f;
	
	public bool momIsHit;
	
	public bool momIsDead;
	
	public Transform momParent;
	public GameObject momHand;
	
	public GameObject door;
	
	public GameObject footstepSoundHolder;
	
	public GameObject key;
	public GameObject keyPositionSpawn;
	
	public GameObject momHeartHolder;
	
	public GameObject playerVapen;
	public GameObject vapenKnapp;
	
	public GameObject soundEffectsHolder;
	
	public GameObject momBreathSound;
	
	public bool roarHasPlayed;
	
		
	public void Start () {
	}

	public void Update () {
		Vector3 dirToPlayer = player.position - transform.position;
      	// Squared distance avoids a square root, and comparing it with closeDistance squared gives
      	// the same result: with 1.0, any sqrDist below 1.0 counts as close.
      	float sqrDistToPlayer = dirToPlayer.sqrMagnitude;
		RaycastHit hit;
		
		// She chases and attacks only once MomTrigger has set okMoving.
		if(!momIsDead && okMoving){
			// The ray looks only straight ahead and stops at the first collider, so a player
			// behind her or behind another collider stops the walk animation.
			if (Physics.Raycast (transform.position, transform.forward, out hit, 10) && hit.collider.gameObject.CompareTag("Player")){
				if(!roarHasPlayed){
					roarHasPlayed = true;
					playAudio();
				}
			
				print("See Player!");
				if(sqrDistToPlayer < closeDistance * closeDistance)	
				{
					
					print ("The other transform is close to me!");
					
					
					// While momIsHit is set, the attack is not started, so the MomHit crossfade
					// can play.
					if(!momIsHit)	{
						momAnim.animation.CrossFade("MomAttackAnim");		
						momAnim.animation["MomAttackAnim"].speed = 1.5f;
					}
					
					
				} else {

					player.GetComponent<SidescrollControl>().forwardSpeed = 2.5f;
					player.GetComponent<SidescrollControl>().backwardSpeed = 2.5f;
					player.GetComponent<SidescrollControl>().animationSpeed = 2.7f;

					footstepSoundHolder.audio.pitch = 1.4f;
					
					momHeartHolder.SetActive(true);
					
					transform.Translate(Vector3.forward * speed * Time.deltaTime);
					
					momAnim.animation.CrossFade("MomWalkAnim");


				}
			} else {
				momAnim.animation.Stop("MomWalkAnim");
			}
		}
		
		// momIsDead is set right after the coroutine starts, so the death sequence starts once
		// even though health stays at or below 0.
		if(!momIsDead&&health <= 0){
			StartCoroutine(momDead());			
			momIsDead = true;
		}
		
	}
	
	public IEnumerator momDead () {
		soundEffectsHolder.GetComponent<SoundEffectsScript>().momRoar();
		
		momBreathSound.SetActive(false);
		
		player.GetComponent<PlayerHealthOwn>().momDead = true;
		
		player.GetComponent<PlayerHealthOwn>().carryingVapen = false;
		
		player.GetComponent<SidescrollControl>().forwardSpeed = 1.7f;
		player.GetComponent<SidescrollControl>().backwardSpeed = 1.7f;
		player.GetComponent<SidescrollControl>().animationSpeed = 1.9f;
		footstepSoundHolder.audio.pitch = 1;
		
		momHeartHolder.SetActive(false);
		
		BoxCollider[] myColliders = momParent.GetComponents<BoxCollider>(); 
		
		for (int i = 0, limit = myColliders.Length; i < limit; i++) {
			 myColliders[i].enabled = false;
		}
		
		momHand.SetActive(false);
		
		playerVapen.SetActive(false);
		vapenKnapp.SetActive(false);
		
		momAnim.animation.CrossFade("MomDeadAnim");		
		
		door.GetComponent<OpenDoorResetMom>().momDead = true;
		
		yield return new WaitForSeconds (2.0f);

		soundEffectsHolder.GetComponent<SoundEffectsScript>().momDie();

		Instantiate(key, keyPositionSpawn.transform.position, Quaternion.Euler(0, 180, 90));
		
		momAnim.animation.Play("MomSinkNY");		
		yield return new WaitForSeconds (10.0f);
		
		Destroy(gameObject);
	}
	
	public void OnTriggerEnter(Collider other){
		if(other.transform.tag=="playerVapen"){
			
			soundEffectsHolder.GetComponent<SoundEffectsScript>().playerHitMom();
			
			// Starting from 100, five hits bring health to 0, and Update then starts the death
			// sequence.
			health = health-20;
	
			StartCoroutine(momGetHit());
			
			momIsHit = true;	
			
			momAnim.animation.CrossFade("MomHit");
			
			momHeartHolder.GetComponent<MomLifeSystem>().momGetHit = true;
		
		}
	}
	
	/// <summary>
	/// Clears momIsHit 0.4 seconds after a hit. Overlapping hits each start their own timer, and
	/// the earliest timer to finish clears the flag.
	/// </summary>
	public IEnumerator momGetHit () {
		yield return new WaitForSeconds (0.4f);
		momIsHit = false;
	}
	
	public void playAudio(){
		soundEffectsHolder.GetComponent<SoundEffectsScript>().momRoar();
		momBreathSound.SetActive(true);
	}
	
}
