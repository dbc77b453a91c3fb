/*
 * Hides its GameObject TimerTime seconds after timer() arms the countdown; Update ticks it down
 * each frame and, at zero, resets it and deactivates the object.
 */
using System;
using UnityEngine;

[Serializable]
public class TextDisapear : MonoBehaviour
{
	public float Timer;
	public float TimerTime;
	public bool textGone;
	public GameObject otherText;

	public TextDisapear ()
	{
		Timer = 3;
		TimerTime = 3;
	}

	public virtual void Update ()
	{
		if (textGone) {
			Timer -= Time.deltaTime;
		}
		if (!(Timer > 0)) {
			textGone = false;
			Timer = TimerTime;
			gameObject.SetActive (false);
		}
	}

	public virtual void timer ()
	{
		textGone = true;
		Timer = TimerTime;
	}
}
