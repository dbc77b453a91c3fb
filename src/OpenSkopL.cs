/*
 * On each touch that ends this frame, casts a ray from the main camera through the touch point, up
 * to 20 units. If the first collider hit is tagged "luckaL", it shows the open object, hides the
 * closed one, activates nyckel and plays the cabinet sound. The tag check doesn't test which
 * object this script sits on.
 */
using UnityEngine;


[System.Serializable]
public class OpenSkopL : MonoBehaviour
{
	public GameObject luckaOpen;
	public GameObject luckaClosed;
	public GameObject nyckel;
	public GameObject soundEffectsHolder;
	
	public void Start ()
	{
	}

	public void Update () {
			RaycastHit hit;
			for(int i = 0;i<Input.touchCount;++i)
				if(Input.GetTouch(i).phase == TouchPhase.Ended){
				
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					// Only the nearest collider along the ray counts. Anything in front within 20
					// units blocks the tagged one.
					if(Physics.Raycast(ray,out hit,20)){
						if(hit.collider.gameObject.tag == "luckaL")
						{
							luckaOpen.SetActive(true);
							luckaClosed.SetActive(false);
						
							nyckel.SetActive(true);

							soundEffectsHolder.GetComponent<SoundEffectsScript>().cabinetOpen();
						}
					}
				}
	}
}
