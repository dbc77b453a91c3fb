/*
 * Waits 5 seconds, then fades the GUITexture's alpha from 1 to 0 over successive frames.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class fadeEndText : MonoBehaviour
{
	public GUITexture text;
	public float fadeBlackspeed;

	public fadeEndText ()
	{
		fadeBlackspeed = 1;
	}

	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds (5);
		yield return StartCoroutine (Fade (1, 0, 2));
	}

	public virtual void Update ()
	{
	}

public virtual IEnumerator Fade (float startLevel, float endLevel, float duration)
	{
		float t = 0;
		while (t < 1) {
			float newAlpha = Mathf.Lerp (startLevel, endLevel, t);
			Color c = text.color;
			c.a = newAlpha;
			text.color = c;
			yield return null;
			// t advances by deltaTime times fadeBlackspeed, so the fade speed comes from
			// fadeBlackspeed: at 1 it takes about 1 s, at 2 about 0.5 s.
			t += Time.deltaTime * fadeBlackspeed;
		}
	}
}
