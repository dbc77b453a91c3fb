/*
 * On each touch that begins, casts a ray from the main camera through the touch point. If the ray
 * hits an object tagged safeDoor, it opens the keypad and freezes SidescrollControl when foundCode
 * is set, or otherwise shows the hint text with its timer.
 */
using UnityEngine;

[System.Serializable]
public class touchSafeDoor : MonoBehaviour
{
	public GameObject safeBoard ;
	public GameObject Playerscript ;
	public bool foundCode ;
	public GameObject textHolder ;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		RaycastHit hit = new RaycastHit();
		for(int i = 0; i < Input.touchCount; i++){
			if(Input.GetTouch(i).phase == TouchPhase.Began ) {
				Ray ray = Camera.main.ScreenPointToRay( Input.GetTouch(i).position );
				// The ray reaches only 20 world units, so a distant door does not respond.
				if(Physics.Raycast(ray, out hit, 20) && hit.collider.gameObject.tag == "safeDoor" ){
					if(foundCode){
						safeBoard.SetActive(true) ;
						Playerscript.GetComponent<SidescrollControl>().enabled = false ;
					}
					else{
						textHolder.SetActive(true) ;
						textHolder.GetComponent<TextDisapear>().timer() ;
					}
				}
			}
		}
	}
}
