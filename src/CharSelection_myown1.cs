/*
 * Hides every character model at once, reached through a static instance set in Awake.
 */
using UnityEngine;

public class CharSelection_myown1 : MonoBehaviour {

	public static CharSelection_myown1 ins_char;
	public GameObject[] Players;

	void Awake()
	{
		ins_char = this;
	}

	public void PlayersOff(){
		foreach (GameObject player in Players)
			player.SetActive (false);
	}
}
