/*
 * Static difficulty flags, set by the difficulty buttons before a scene load.
 */
using UnityEngine;

public class BetweenSceneScript : MonoBehaviour {
	
	public static bool difficultyEasy;
	public static bool difficultyMedium;
	public static bool difficultyHard;
	
	void Awake(){
		
		// Keeps this object, and its flags, across level loads.
		DontDestroyOnLoad(transform.gameObject);
		
	}
	
	
}
