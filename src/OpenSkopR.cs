/*
 * Opens a cabinet door tagged "luckaR" when a touch begins over it. It casts a ray from the main
 * camera through the touch point, up to 20 units. If the nearest collider hit has that tag, it
 * hides the closed object, shows the open one and plays the cabinet sound.
 */
using UnityEngine;


[System.Serializable]
public class OpenSkopR : MonoBehaviour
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
				if(Input.GetTouch(i).phase == TouchPhase.Began){
				
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					if(Physics.Raycast(ray,out hit,20)){
						if(hit.collider.gameObject.tag == "luckaR")
						{
							luckaOpen.SetActive(true);
							luckaClosed.SetActive(false);
						
							soundEffectsHolder.GetComponent<SoundEffectsScript>().cabinetOpen();
						}
					}
				}
	}
}
