/*
 * Swaps the current player for a fresh copy of a prefab, placed at this spawn point.
 */
using UnityEngine;

public class PlayerSpawnPoint_myown1 : MonoBehaviour {

	public GameObject player;

	public void loadNewPlayer(GameObject prefab){
		Destroy (player);
		player = Instantiate (prefab);
		player.transform.position = transform.position;
	}
}
