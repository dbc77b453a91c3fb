/*
 * Runs a four-slot touch keypad that unlocks a safe. Each touch that ends in a frame is hit-tested
 * against the buttons. A digit button writes into the first empty slot and sets that slot's check
 * flag. The red button clears every slot. The green button compares the slot texts with the four
 * correct digits. On a match it opens the safe, re-enables the player's SidescrollControl (which
 * touchSafeDoor disables when it shows this board) and destroys the code clue objects. On any
 * mismatch, fault() reports the error and clears the entry.
 */
using UnityEngine;

[System.Serializable]
public class SafeBoard : MonoBehaviour
{
	/// <summary>
	/// Display slots, left to right. The green check compares their text, not the number field, so
	/// the text is the entered code.
	/// </summary>
	public GUIText number1 ;
	public GUIText number2 ;
	public GUIText number3 ;
	public GUIText number4 ;
	
	/// <summary>
	/// Button textures tested with GUITexture.HitTest against touch positions in screen pixels.
	/// </summary>
	public GUITexture button1 ;
	public GUITexture button2 ;
	public GUITexture button3 ;
	public GUITexture button4 ;
	public GUITexture button5 ;
	public GUITexture button6 ;
	public GUITexture button7 ;
	public GUITexture button8 ;
	public GUITexture button9 ;
	public GUITexture button0 ;
	public GUITexture buttonRed ;
	public GUITexture buttonGreen ;
	
	/// <summary>
	/// Scratch value holding only the digit just pressed, so it can be turned into slot text. It is
	/// set to 0 when clearing, which makes every cleared slot read "0".
	/// </summary>
	public int number ;
	/// <summary>
	/// Expected digit for each slot, compared as its ToString() text against the slot text.
	/// </summary>
	public int CorrectNumber1 ;
	public int CorrectNumber2 ;
	public int CorrectNumber3 ;
	public int CorrectNumber4 ;
	
	/// <summary>
	/// Fill flags. Slots fill strictly in order 1 to 4, so the true flags always form a prefix.
	/// Once all four are true, further digit presses only play the sound until red, green or fault
	/// resets them.
	/// </summary>
	public bool number1Check ;
	public bool number2Check ;
	public bool number3Check ;
	public bool number4Check ;
	
	/// <summary>
	/// Objects toggled when the code is correct: the closed door and the board are hidden, and the
	/// open door and the fuse are shown.
	/// </summary>
	public GameObject safeDoor ;
	public GameObject OpensafeDoor ;
	public GameObject safeBoard ;
	public GameObject fuse ;
	public GameObject textErrorHolder ;
	public GameObject soundEffectsHolder ;
	
	/// <summary>
	/// Object carrying SidescrollControl. Player movement is switched back on through it after a
	/// correct code.
	/// </summary>
	public GameObject Playerscript ;
	
	/// <summary>
	/// Clue objects destroyed after a correct code, so the clues disappear once used.
	/// </summary>
	public GameObject code1Texture ;
	public GameObject code2Texture ;
	public GameObject code3Texture ;
	public GameObject code4Texture ;
	
	public GameObject code1Paper ;
	public GameObject code2Paper ;
	public GameObject code3Paper ;
	public GameObject code4Paper ;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Only the Ended phase is acted on, so a press counts once, on release. Each touch in
		// Input.touches is handled independently, so two fingers lifting in the same frame enter
		// two digits.
		foreach (Touch t in Input.touches) {
			if(t.phase == TouchPhase.Ended){
				// The else-if chain means only the first button, in this order, whose rectangle
				// contains the point reacts to a given touch.
				if(button1.guiTexture.HitTest(t.position)){
					soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					// Fill the first empty slot. Example: after pressing 1 then 2 the flags are
					// true, true, false, false, so pressing 3 sets slot 3 to "3" and its flag to
					// true.
					if(number1Check == false){
						number = 1 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 1 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 1 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 1 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button2.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 2 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 2 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 2 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 2 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button3.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 3 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 3 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 3 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 3 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button4.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 4 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 4 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 4 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 4 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button5.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 5 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 5 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 5 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 5 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button6.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 6 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 6 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 6 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 6 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button7.guiTexture.HitTest(t.position)){
			        soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 7 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 7 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 7 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 7 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button8.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 8 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 8 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 8 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 8 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button9.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 9 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 9 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 9 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 9 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(button0.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					if(number1Check == false){
						number = 0 ;
						number1.text = number.ToString() ;
						number1Check = true ;
					}
					else if (number2Check == false){
					    number = 0 ;
						number2.text = number.ToString() ;
						number2Check = true ;
					}
					else if(number3Check == false){
						number = 0 ;
						number3.text = number.ToString() ;
						number3Check = true ;
					}
					else if(number4Check == false){
						number = 0 ;
						number4.text = number.ToString() ;
						number4Check = true ;
					}
				}
				else if(buttonRed.guiTexture.HitTest(t.position)){
				    soundEffectsHolder.GetComponent<SoundEffectsScript>().buttonPress ();
					number1Check = false ;
					number2Check = false ;
					number3Check = false ;
					number4Check = false ;
					number = 0 ;
					number1.text = number.ToString() ;
					number2.text = number.ToString() ;
					number3.text = number.ToString() ;
					number4.text = number.ToString() ;
				}
				else if(buttonGreen.guiTexture.HitTest(t.position)){
					// Comparison is on the displayed text once all four slots are entered (slots
					// fill in order, so the fourth flag stands for all). Each correct digit must be
					// a single digit 0-9 or its string can never match a slot.
					if(number1.text == CorrectNumber1.ToString()){
						// The nested checks go slot by slot, and the first mismatch goes to
						// fault(). Example: with correct digits 4, 7, 0, 2, entering 4 7 0 2
						// matches all four, while entering only 4 7 0 leaves number4Check false
						// and fails.
						if(number2.text == CorrectNumber2.ToString()){
							if(number3.text == CorrectNumber3.ToString()){
								if(number4Check && number4.text == CorrectNumber4.ToString()){
						            // Success: play the unlock sound, swap the door objects, hide
						            // the keypad, restore movement, then remove the clue objects.
						            // Unity carries out Destroy at the end of the frame.
						            soundEffectsHolder.GetComponent<SoundEffectsScript>().safeUnlock ();
									Debug.Log("Number is correct!!");
									fuse.SetActive(true) ;
									safeBoard.SetActive(false) ;
									safeDoor.SetActive(false) ;
									OpensafeDoor.SetActive(true) ;
									Playerscript.GetComponent<SidescrollControl>().enabled = true ;
									Destroy (code1Texture) ;
									Destroy (code2Texture) ;
									Destroy (code3Texture) ;
									Destroy (code4Texture) ;
									Destroy (code1Paper) ;
									Destroy (code2Paper) ;
									Destroy (code3Paper) ;
									Destroy (code4Paper) ;
								}
								else{
									// Any mismatch, including an unfilled fourth slot, ends in
									// fault(), which also wipes the entry.
									fault ();
								}
							}
							else{
								fault ();
							}
						}
						else{
							fault ();
						}
					}
					else{
						fault ();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Wrong-code handling. It shows the error text and starts its TextDisapear timer, plays the
	/// error sound, then resets the flags and slots the same way the red button does.
	/// </summary>
	public virtual void fault ()
	{
		Debug.Log("Number is wrong!!");
		textErrorHolder.SetActive(true) ;
		textErrorHolder.GetComponent<TextDisapear>().timer ();
		soundEffectsHolder.GetComponent<SoundEffectsScript>().errorSound ();
		number1Check = false ;
		number2Check = false ;
		number3Check = false ;
		number4Check = false ;
		number = 0 ;
		number1.text = number.ToString() ;
		number2.text = number.ToString() ;
		number3.text = number.ToString() ;
		number4.text = number.ToString() ;
	}
}
