/*
 * Drives a side-scrolling player from on-screen arrow touches and moves it with a
 * CharacterController under gravity. It also casts rays along its facing to react to walls, an
 * object tagged Slendrina and one tagged Skelett. Each Update first calls seeSlendrina, reads
 * touches unless a hurt or attack lock is set, and then applies pending hurt or attack requests.
 * After that it moves the player and updates wall flags on the PlayerAttack and SlendrinaScript
 * components. playerHurt and playerAttack are one-shot requests: Update consumes each one, sets
 * the matching Stop lock and starts a coroutine that clears it after a fixed delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class SidescrollControl : MonoBehaviour
{
	
	public Joystick moveTouchPad;
	public Joystick jumpTouchPad;
	public GUITexture leftArrow;
	public GUITexture RightArrow;
	public GUITexture jumpButton;
	
	public GameObject animHolder;
	public float forwardSpeed;
	public float backwardSpeed;
	public float jumpSpeed;
	public float inAirMultiplier;
	public float animationSpeed;
	
	private Transform thisTransform;
	private CharacterController character; // The CharacterController component
	private Vector3 velocity; // Used for continuing momentum while in air
	
	private bool canJump = true;
	
	public Transform slendrina;
	private Transform myTransform;  
	public float attackRange;
	public float wallRange;					//Decides range of Wall-"see" for player
	public float wallRangeBack;				//Decides range of Slendrina-"see" for player (checks for walls)
	public SmoothFollow2D cameraStop;
	public GameObject slendrinaTeleport;
	public GameObject playerHealth;
	/// <summary>
	/// Latch so the sighting sound plays once per run of close sightings; it is re-armed when those
	/// sightings stop.
	/// </summary>
	public bool hasPlayedSeenSound;
	public AudioClip enemySightedSound;
	public Transform soundHolder;
	public Transform flashLight;
	
	public GameObject footStepsHolder;
	public bool playerWalks;
	
	public GameObject skelett;
	public GameObject skelettwalk;
	
	public GameObject soundEffectsHolder;
	/// <summary>
	/// Latch so the skeleton sound plays only once; nothing in this class sets it back to false.
	/// </summary>
	public bool seeSkelett;
	
	public bool playerAttacking;
	public bool playerHurt;
	/// <summary>
	/// While true, touch input is skipped; playerHitOk clears it 0.6 seconds after a hit.
	/// </summary>
	public bool playerHurtStop;
	public bool playerAttack;
	/// <summary>
	/// While true, touch input is skipped; playerAttackOk clears it 0.4 seconds after an attack
	/// starts.
	/// </summary>
	public bool playerAttackStop;
	public GameObject girlAnimHolder;
	public GameObject girlrotationHolder;
	
	public GameObject vapenSoundHolder;
	/// <summary>
	/// Once set, it is never cleared in this class, so every later frame without a close sighting
	/// calls IncreaseHealth.
	/// </summary>
	public bool slendrinaAttacked;
	
	public SidescrollControl ()
	{
		forwardSpeed = 4;
		backwardSpeed = 4;
		animationSpeed = 1.9f;
	}
	
	public virtual void Start ()
	{
		// Both caches hold the same transform: myTransform feeds the distance check in
		// seeSlendrina, and thisTransform is used for movement and rotation.
		myTransform = transform;
		thisTransform = GetComponent<Transform>(); // Cache this
				
		character = GetComponent<CharacterController>(); // Cache this
		
		// If no object named PlayerSpawn exists, the player keeps its scene position.
		GameObject spawnPoint = GameObject.Find ("PlayerSpawn");
			
		if (spawnPoint)
			thisTransform.position = spawnPoint.transform.position;
	}
	
	/// <summary>
	/// Disabling this component stops Update, so the player no longer moves or casts rays.
	/// </summary>
	public virtual void OnEndGame(){
		moveTouchPad.Disable();
		jumpTouchPad.Disable();
		this.enabled = false;
	}
	

		
		public virtual void Update ()
		{
		// Horizontal speed stays zero this frame unless an arrow touch sets it.
		Vector3 speed = Vector3.zero;
		
		// Sightings run before the input lock check, so health changes continue even while the
		// player is locked.
		seeSlendrina();
		
		if (!playerAttackStop && !playerHurtStop)
		{
			// Each matching touch overwrites speed, so when both arrows are held, the last touch
			// in the list decides the direction.
			foreach (Touch touch in Input.touches)
			{
				// && binds tighter than ||, so each phase is paired with its own hit test; a
				// finger resting on or sliding over the arrow both count as holding it.
				if (touch.phase == TouchPhase.Stationary && RightArrow.guiTexture.HitTest ( touch.position ) || touch.phase == TouchPhase.Moved && RightArrow.guiTexture.HitTest ( touch.position))
				{
					speed = Vector3.right * forwardSpeed;
					Quaternion playerRotation = thisTransform.rotation;
					playerRotation.y = 0;
					thisTransform.rotation = playerRotation;
					Quaternion lightRotation = flashLight.transform.rotation;
					lightRotation.y = 180;
					flashLight.transform.rotation = lightRotation;
					animHolder.animation.CrossFade("Walk");
					animHolder.animation["Walk"].speed = animationSpeed;
					footStepsHolder.GetComponent<FootSteps>().walk();
					playerWalks = true;
					print("Walking Right!");
					girlAnimHolder.animation.CrossFade("GirlWalk");
					girlAnimHolder.animation["GirlWalk"].speed = 2;
					Quaternion girlRotation = girlrotationHolder.transform.rotation;
					girlRotation.y = 0;
					girlrotationHolder.transform.rotation = girlRotation;
				}
				else if (touch.phase == TouchPhase.Stationary && leftArrow.guiTexture.HitTest ( touch.position ) || touch.phase == TouchPhase.Moved && leftArrow.guiTexture.HitTest ( touch.position))
				{
					// Left uses backwardSpeed, which by default equals forwardSpeed at 4 units per
					// second.
					speed = Vector3.left * backwardSpeed;
					Quaternion playerRotation = thisTransform.rotation;
					playerRotation.y = 180;
					thisTransform.rotation = playerRotation;
					Quaternion lightRotation = flashLight.transform.rotation;
					lightRotation.y = 0;
					flashLight.transform.rotation = lightRotation;
					animHolder.animation.CrossFade("Walk");
					animHolder.animation["Walk"].speed = animationSpeed;
					footStepsHolder.GetComponent<FootSteps>().walk();
					playerWalks = true;
					print("Walking Left!");
					girlAnimHolder.animation.CrossFade("GirlWalk");
					girlAnimHolder.animation["GirlWalk"].speed = 2;
					Quaternion girlRotation = girlrotationHolder.transform.rotation;
					girlRotation.y = 180;
					girlrotationHolder.transform.rotation = girlRotation;
				}
				else if (touch.phase == TouchPhase.Ended && RightArrow.guiTexture.HitTest (touch.position))
				{
					animHolder.animation.CrossFade("Idle");
					footStepsHolder.GetComponent<FootSteps>().stopwalk();
					playerWalks = false;
					print("Stop!");
					girlAnimHolder.animation.CrossFade("GirlIdle");
				}
				else if (touch.phase == TouchPhase.Ended && leftArrow.guiTexture.HitTest ( touch.position))
				{
					animHolder.animation.CrossFade("Idle");
					footStepsHolder.GetComponent<FootSteps>().stopwalk();
					playerWalks = false;
					print("Stop!");
					girlAnimHolder.animation.CrossFade("GirlIdle");
				}
				else if (touch.phase == TouchPhase.Moved)
				{
					animHolder.animation.CrossFade("Idle");
					footStepsHolder.GetComponent<FootSteps>().stopwalk();
					girlAnimHolder.animation.CrossFade("GirlIdle");
				}
			}
		}
		
		// A new request during an active lock starts a second coroutine, and the earlier one may
		// end the lock before the second delay runs out.
		if (playerHurt)
		{
			animHolder.animation.CrossFade ("playerGetHit");
			footStepsHolder.GetComponent<FootSteps>().stopwalk();
			playerHurtStop = true;
			playerHurt = false;
			StartCoroutine(playerHitOk());
		}
		
		if (playerAttack)
		{
			animHolder.animation.CrossFade("attack");
			footStepsHolder.GetComponent<FootSteps>().stopwalk();
			playerAttackStop = true;
			playerAttack = false;
			StartCoroutine(playerAttackOk());
		}
		
		speed += velocity;										// Add the velocity that has been built up (if any) to the speed
		
		// Gravity is added as a fixed speed each frame rather than accumulated, so falling happens
		// at a constant rate.
		speed += Physics.gravity;								// Add gravity to y axis
		
		
		// For example, 4 units per second over a 0.02 second frame moves the player 0.08 units.
		speed *= (Time.deltaTime);								// This makes us framerate independant (Rather than speed being dependent on framerate)
		character.Move (speed);									// Move the player using the CharacterController's built-in move function
		
		if (character.isGrounded)								// If we're on the ground reset the velocity
			velocity = Vector3.zero;
		
		///WALL FRONT CHECKER
		RaycastHit hit = new RaycastHit();
		
		
		// A Wall hit within wallRange idles the animations and sets playerMotWall; only a complete
		// miss clears it, so a hit on any other object leaves the flag unchanged.
		if(Physics.Raycast(transform.position, transform.right, out hit, wallRange))
		{
			if (hit.collider.gameObject.CompareTag("Wall"))
			{
				print("See Wall!");
				animHolder.animation.Play("Idle");
				girlAnimHolder.animation.Play("GirlIdle");
				footStepsHolder.GetComponent<FootSteps>().stopwalk();
				vapenSoundHolder.GetComponent<PlayerAttack>().playerMotWall = true;
			}	
		}
		else
			vapenSoundHolder.GetComponent<PlayerAttack>().playerMotWall = false;
			
		
		// Same check facing backwards with wallRangeBack; a wall behind the player sets
		// teleportNotOK on the teleport object's SlendrinaScript.
		if(Physics.Raycast(transform.position, -transform.right, out hit, wallRangeBack))
		{
			if (hit.collider.gameObject.CompareTag("Wall"))
			{
				print("Slendrina Stop Teleport!");
				slendrinaTeleport.GetComponent<SlendrinaScript>().teleportNotOK = true;
				
			}	
		} 
		else
			slendrinaTeleport.GetComponent<SlendrinaScript>().teleportNotOK = false;
	}
	
	public virtual System.Collections.IEnumerator playerHitOk()
	{
		yield return new WaitForSeconds(0.6f);
		playerHurtStop = false;
	}
	
	public virtual System.Collections.IEnumerator playerAttackOk()
	{
		// This logs as soon as the attack starts, before the 0.4 second wait.
		Debug.Log("Stop attack!!!");
		yield return new WaitForSeconds(0.4f);
		playerAttackStop = false;
	}
	
	public virtual void seeSlendrina()
	{
		// attackRange is compared against this squared distance, so an attackRange of 25 triggers
		// within 5 units.
		float distance = (slendrina.position - myTransform.position).sqrMagnitude;
		
		//RAYCASTING
		RaycastHit hit = new RaycastHit();
		
		
		// isVisible is true only while this 25-unit ray hits a Slendrina-tagged collider; a hit on
		// any other object leaves it unchanged.
		if(Physics.Raycast(transform.position, transform.right, out hit, 25))
		{
			if (hit.collider.gameObject.CompareTag("Slendrina"))
			{
				print("See Slendrina!");
				slendrina.GetComponent<SlendrinaScript>().isVisible = true;
			}	
		}
		else
			slendrina.GetComponent<SlendrinaScript>().isVisible = false;
			
		
		//Attack on SEE
		
		if (!(distance >= attackRange) && Physics.Raycast(transform.position, transform.right, out hit, 25) && hit.collider.gameObject.CompareTag("Slendrina"))
		 {
			// Reached on every frame where the squared distance is below attackRange and the ray
			// hits Slendrina, so DecreaseHealth runs once per such frame.
			slendrinaAttacked = true;
			print("Slendrina Attack!");
			slendrina.GetComponent<SlendrinaScript>().attackingPlayer = true;
			playerHealth.GetComponent<PlayerHealthOwn>().DecreaseHealth();
	
			if (!hasPlayedSeenSound)
			{
			soundEffectsHolder.GetComponent<SoundEffectsScript>().seeSlendrina();
			hasPlayedSeenSound = true;
			}
		}
		
		//STOP
		 else if (slendrinaAttacked)
		{
			// Also re-arms the sighting sound for the next close encounter.
			playerHealth.GetComponent<PlayerHealthOwn>().IncreaseHealth();
			hasPlayedSeenSound = false;
		}
		
		//Cross Skelett
		if(Physics.Raycast(transform.position, transform.right, out hit, 25) && hit.collider.gameObject.CompareTag("Skelett"))
		{
			// While the ray hits a Skelett-tagged object, both skeleton animations restart every
			// frame, and the sound is latched by seeSkelett.
			print("See Skelett!");
			skelettwalk.animation.CrossFade("SkelettAnim2");
			skelett.animation.Play("SkelettForwardAnim2");
			
			if (seeSkelett == false)
			{
				soundEffectsHolder.GetComponent<SoundEffectsScript>().seeSkelett();
				seeSkelett = true;
			}		
				
		}
		
		
	}
}
