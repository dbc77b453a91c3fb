/*
 * Moves an enemy to teleportPosition facing target. This happens on a repeating schedule starting
 * after 40 seconds, and also whenever Timer runs out while the enemy stands on a floor tagged
 * Wood, Concrete or Wet. If it becomes not visible while attackingPlayer is set, it jumps to
 * teleportAwayPosition. Both teleport methods reset Timer to TeleportTid.
 */
using UnityEngine;

[System.Serializable]
public class SlendrinaScript : MonoBehaviour
{
	public bool teleportOK ;
	public Transform target ;
	public float teleportRepeating ;
	private Transform myTransform ;
	public bool isVisible ;
	public bool teleportNotOK ;
	public Transform teleportPosition ;
	public Transform teleportAwayPosition ;
	public bool attackingPlayer ;
	public float Timer;
	public float TeleportTid;
	
	public virtual void Start ()
	{
		InvokeRepeating ("TeleportEnemy", 40, teleportRepeating);
    }
	
	public virtual void Update ()
	{
		if(isVisible == false && attackingPlayer == true){
			TeleportAway () ;
		}
		
		RaycastHit hit = new RaycastHit();
		// A downward ray of unlimited length finds the surface below. Timer only counts down over
		// the three listed tags and pauses everywhere else. Example: with TeleportTid 5 it
		// teleports after 5 seconds on such a floor.
		if(Physics.Raycast(transform.position, -Vector3.up, out hit, Mathf.Infinity)){
			if(hit.collider.gameObject.tag == "Wood"){
				Timer -= Time.deltaTime;
				if (Timer <= 0) {
					Debug.Log("Jag står på golvet!!");
					TeleportEnemy();
				}
			}
			else if(hit.collider.gameObject.tag == "Concrete"){
				Timer -= Time.deltaTime;
				if (Timer <= 0) {
					Debug.Log("Jag står på golvet!!");
					TeleportEnemy();
				}
			}
			else if(hit.collider.gameObject.tag == "Wet"){
				Timer -= Time.deltaTime;
				if (Timer <= 0) {
					Debug.Log("Jag står på golvet!!");
					TeleportEnemy();
				}
			}
		}
	}

	public virtual void TeleportEnemy ()
	{
		Timer = TeleportTid;

		// The move is skipped when visible or when teleportNotOK is set, but Timer has already
		// been reset, so the countdown restarts either way.
		if (isVisible == false && teleportNotOK == false){
			transform.position = teleportPosition.position ;
			transform.LookAt (target);
		}
	}
	
	public virtual void TeleportAway ()
	{
		Timer = TeleportTid;
		transform.position = teleportAwayPosition.position ;
		attackingPlayer = false ;
	}
}
