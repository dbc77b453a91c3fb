using UnityEngine;
using System.Collections;

[System.Serializable]
public class RatTrigger : MonoBehaviour {

    public GameObject rat;
    public GameObject soundEffectHolder;
    
    public virtual void  Start (){}
    public virtual void  Update (){}
    /// <summary>
    /// Only the player triggers the rat; the trigger object is destroyed right after the coroutine
    /// starts.
    /// </summary>
    public virtual void  OnTriggerEnter ( Collider other  ){
        if(other.transform.tag == "Player"){
            rat.SetActive( true );    
            soundEffectHolder.GetComponent<SoundEffectsScript>().StartCoroutine(ratDestroy());
            Destroy(gameObject);

        }
    }
    /// <summary>
    /// The coroutine runs on the sound effects holder, so it outlives this trigger and removes the
    /// rat.
    /// </summary>
    public virtual IEnumerator  ratDestroy (){
        soundEffectHolder.GetComponent<SoundEffectsScript>().ratNoice();
        yield return new WaitForSeconds(5);
        Destroy(rat);    
    }
}
