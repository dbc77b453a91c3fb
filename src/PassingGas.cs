/*
 * When an object tagged "Player" enters this trigger, it plays the pipe-fall sound and turns on
 * the stop wall and the damage trigger. It swaps gas2 for gas1 and plays the "PipeAnim" clip on
 * pipeAnim. It also turns off gasTrigger2 and the slendrina object. Nothing is undone here.
 */
using UnityEngine;


[System.Serializable]
public class PassingGas : MonoBehaviour
{
	public GameObject gasStopWall;
	public GameObject gasTrigger2;
	public GameObject soundEffectsHolder;

	public GameObject gas1;
	public GameObject gas2;

	public GameObject pipeAnim;

	public GameObject damageTrigger;

	public GameObject slendrina;

	public void Start ()
	{
	}

	public void Update () {
	}

	public void OnTriggerEnter(Collider other)
	{
		// Other colliders entering are ignored. The player entering again repeats every step,
		// including the sound and the animation.
		if (other.transform.tag == "Player")
		{
			soundEffectsHolder.GetComponent<SoundEffectsScript>().pipeFall();
			gasStopWall.SetActive(true);
			damageTrigger.SetActive(true);
			gas1.SetActive(true);
			gas2.SetActive(false);
			pipeAnim.animation.Play("PipeAnim");
			gasTrigger2.SetActive(false);
			slendrina.SetActive(false);
		}
	}
}
