/*
 * Animates the alpha of myGUItexture. Fading waits for a fade from 0 to 1 and then for one from 1
 * back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOutIn : MonoBehaviour {
	
	public GUITexture myGUItexture;
	
	public float speed;
	
	public FadeOutIn() {
		speed = 1;
	}
	
	public virtual System.Collections.IEnumerator Fading() {
		yield return StartCoroutine(Fade(0, 1, 2));
		yield return StartCoroutine(Fade(1, 0, 2));
	}
	
	public virtual System.Collections.IEnumerator Fade(float startLevel, float endLevel, float duration) {
		float t = 0;
		while (t < 1) {
			float a = Mathf.Lerp(startLevel, endLevel, t);
			Color tempColor = myGUItexture.color;
			tempColor.a = a;
			myGUItexture.color = tempColor;
			yield return null;
			// t advances by Time.deltaTime * speed, so with the default speed of 1 each fade lasts
			// about one second.
			t += Time.deltaTime * speed;
		}
	}
}
