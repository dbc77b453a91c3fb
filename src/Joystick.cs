using UnityEngine;

/// <summary>
/// A touch pad on the screen. SidescrollControl turns both of its pads off when the game ends.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour {

	/// <summary>
	/// Deactivating the pad's object hides it and stops it taking touches.
	/// </summary>
	public virtual void Disable () {
		gameObject.SetActive(false);
	}
}
