/*
 * Static switches that turn every Behaviour on the current opponent on or off, its Animator
 * included; when there is no opponent they do nothing.
 */
using UnityEngine;

public class EnemyManager : MonoBehaviour {

	public static void DisableAllEnemyAIs(){
		SetAIs (false);
	}

	public static void EnableAllEnemyAIs(){
		SetAIs (true);
	}

	static void SetAIs(bool on){
		if (Opponentspawnpoint_myown1.Opponent)
			foreach (Behaviour ai in Opponentspawnpoint_myown1.Opponent.GetComponents<Behaviour> ())
				ai.enabled = on;
	}
}
