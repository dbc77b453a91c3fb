/*
 * Starts the player's TheLastChance coroutine when this object first becomes active.
 */
using UnityEngine;

public class StartLastChance : MonoBehaviour {
	public GameObject player;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(player.GetComponent<PlayerHealthOwn>().TheLastChance());
	}
}
