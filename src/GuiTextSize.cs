/*
 * Each frame, sets the attached GUIText font to fontSize thousandths of the smaller screen
 * dimension.
 */
using UnityEngine;

[System.Serializable]
public class GuiTextSize : MonoBehaviour {
	
	public int fontSize;
	
	public void Start()
	{
	}

	public void Update()
	{
		// Integer math runs before FloorToInt: width 1920, height 1080, fontSize 30 gives min(57,
		// 32) = 32.
		guiText.fontSize = Mathf.Min(Mathf.FloorToInt(Screen.width * fontSize/1000), Mathf.FloorToInt(Screen.height * fontSize/1000));
	}
}
