/*
 * Holds, in a static field, the prefab chosen for player one.
 */
using UnityEngine;

public class GlobalPlayerData : MonoBehaviour {

	public static GameObject Player1Prefab;
}
