/*
 * Restarts the match by loading the scene named Game_myown1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverScrn_myown1 : MonoBehaviour {

	public void RestartLevel(){
		SceneManager.LoadScene ("Game_myown1");
	}
}
