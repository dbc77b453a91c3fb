using System;

[Serializable]
public class GameControls : UnityEngine.MonoBehaviour {
	
	/// <summary>
	/// Holds one flag and no behaviour.
	/// </summary>
	public bool hissHasPower;
}
