/*
 * Runs the same tap-and-raycast check as OpenSkopL on "luckaL" objects. On a touch ending over a
 * collider with that tag within 20 units, it swaps the closed object for the open one and plays
 * the cabinet sound. No extra object is activated.
 */
using UnityEngine;


[System.Serializable]
public class OpenSkopL2 : MonoBehaviour
{
	public GameObject luckaOpen;
	public GameObject luckaClosed;
	public GameObject soundEffectsHolder;
	
	public void Start ()
	{
	}

	public void Update () {
			RaycastHit hit;
			for(int i = 0;i<Input.touchCount;++i)
				if(Input.GetTouch(i).phase == TouchPhase.Ended){
				
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					// The 20-unit limit means taps on farther tagged colliders do nothing.
					if(Physics.Raycast(ray,out hit,20)){
						if(hit.collider.gameObject.tag == "luckaL")
						{
							luckaOpen.SetActive(true);
							luckaClosed.SetActive(false);

							soundEffectsHolder.GetComponent<SoundEffectsScript>().cabinetOpen();
						}
					}
				}
	}
}
