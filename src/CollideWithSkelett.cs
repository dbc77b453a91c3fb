using System;

[Serializable]
public class CollideWithSkelett : UnityEngine.MonoBehaviour {
	
	public UnityEngine.GameObject skelettKiller;
	
	public UnityEngine.GameObject mom;
	
	public UnityEngine.GameObject healthHolder;
	
	public virtual void Start() {
		/*Empty*/
	}
	
	public bool playerHurt;
	
	public bool healthBack;
	
	public UnityEngine.GameObject playerAnim;
	
	public UnityEngine.GameObject soundEffectsHolder;
	
	public float momDamage;
	
	public virtual void Update() {
		bool @is = true;
		if (playerHurt == @is) {
			StartCoroutine(recover());
			playerHurt = false;
		}
	}
	/// <summary>
	/// Skeleton hits always cost 40, while MomHand hits cost momDamage, which GameStartCheck sets
	/// from the difficulty (15, 20 or 35).
	/// </summary>
	public virtual void OnTriggerEnter( UnityEngine.Collider other) {
		// The skeleton collapse sound plays at once and the skelettRasar coroutine runs alongside
		// it, before the skeleton walk starts.
		if (((UnityEngine.Transform) other.transform).tag == "Skelett") {
			((SoundEffectsScript) soundEffectsHolder.GetComponent(typeof(SoundEffectsScript))).skelettRasarIhop();
			StartCoroutine(((SoundEffectsScript) soundEffectsHolder.GetComponent(typeof(SoundEffectsScript))).skelettRasar());
			((skelettRasarIhop) skelettKiller.GetComponent(typeof(skelettRasarIhop))).skelettwalks();
			((PlayerHealthOwn) healthHolder.GetComponent(typeof(PlayerHealthOwn))).health = ((PlayerHealthOwn) healthHolder.GetComponent(typeof(PlayerHealthOwn))).health - 40;
			((PlayerHealthOwn) healthHolder.GetComponent(typeof(PlayerHealthOwn))).DecreaseHealthGas();
			((SidescrollControl) healthHolder.GetComponent(typeof(SidescrollControl))).playerHurt = true;
			playerHurt = true;
			// this is for health back
			healthBack = false;
		} else if (((UnityEngine.Transform) other.transform).tag == "MomHand") {
			UnityEngine.MonoBehaviour.print("Mom Hitting Me!!!");
			((SoundEffectsScript) soundEffectsHolder.GetComponent(typeof(SoundEffectsScript))).momHitPlayer();
			((SidescrollControl) healthHolder.GetComponent(typeof(SidescrollControl))).playerHurt = true;
			((PlayerHealthOwn) healthHolder.GetComponent(typeof(PlayerHealthOwn))).health = ((PlayerHealthOwn) healthHolder.GetComponent(typeof(PlayerHealthOwn))).health - momDamage;
			((PlayerHealthOwn) healthHolder.GetComponent(typeof(PlayerHealthOwn))).DecreaseHealthGas();
			playerHurt = true;
			// this is for health back
			healthBack = false;
		}
	}
	
	/// <summary>
	/// Health-back turns true 4 seconds after the latest hit and is only cleared by the next hit.
	/// </summary>
	public virtual System.Collections.IEnumerator recover() {
		yield return new UnityEngine.WaitForSeconds(4);
		healthBack = true;
	}
}
