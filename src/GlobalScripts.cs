/*
 * Fail and success flags shared through static fields; restarting sets both to true.
 */
using UnityEngine;

public class GlobalScripts : MonoBehaviour {

	public static bool checkfail;
	public static bool checksucccess;
}
