/*
 * Holds a single public flag, hissHasPower, for other scripts to read.
 */
using System;
using UnityEngine;

[Serializable]
public class GameControls : MonoBehaviour {
	
	public bool hissHasPower;
}
