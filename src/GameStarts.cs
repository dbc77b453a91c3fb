/*
 * Runs the level intro. After timed delays it shows a start text and then an arrow. When
 * finnishReading runs, it fades the black screen out, waits, hands control to the player and swaps
 * the single arrow for left and right ones.
 */
using UnityEngine;
using System.Collections;

public class GameStarts : MonoBehaviour {
	
	public GameObject startText;
	public GameObject pil;
	public GUITexture blackScreen;
	public float fadeBlackspeed = 1.0f;
	public GameObject player;
	public GameObject PilLeft;
	public GameObject PilRight;
	
	
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(3);
		startText.SetActive(true);
		yield return new WaitForSeconds(1);
		pil.SetActive(true);
	}
	
	public IEnumerator finnishReading(){
		startText.SetActive(false);
		// Yielding on the started coroutine resumes only after Fade ends, so control returns to
		// the player only once the screen is clear.
		yield return StartCoroutine(Fade(1, 0, 2));
		yield return new WaitForSeconds(1);
		player.GetComponent<SidescrollControl>().enabled = true;
		PilLeft.SetActive(true);
		PilRight.SetActive(true);
		Destroy(pil);
		
	}
	
	IEnumerator Fade(float startLevel, float endLevel, float duration) {
        float t = 0.0f;
        while (t<1.0f) {
            float a = Mathf.Lerp(startLevel, endLevel, t);
            Color color = blackScreen.color;
            color.a = a;
            blackScreen.color = color;
            yield return null;
            // t grows by deltaTime times fadeBlackspeed, so at the default speed of 1.0 the alpha
            // goes from 1 to 0 in about one second.
            t += Time.deltaTime * fadeBlackspeed;
        }
	}
	
}
