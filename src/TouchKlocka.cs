/*
 * Each frame, every touch that began is cast as a ray from the main camera up to 20 units; hitting
 * a "klocka"-tagged collider plays KlockaAnim once, since that collider is then retagged.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchKlocka : MonoBehaviour
{
	public GameObject animationHolder;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		RaycastHit hit;
		hit = default(RaycastHit);
		for (int i = 0; i < Input.touchCount; i++) {
			Ray ray;
			if (Input.GetTouch (i).phase == TouchPhase.Began) {
				ray = Camera.main.ScreenPointToRay (Input.GetTouch (i).position);
				if (Physics.Raycast (ray, out hit, 20)) {
					if (hit.collider.gameObject.tag == "klocka") {
						animationHolder.animation.Play ("KlockaAnim");
						hit.collider.gameObject.tag = "null";
					}
				}
			}
			
		}
	}
}
