/*
 * Shows one camera at a time in turn, reached through a static instance set in Awake; index 0
 * counts as the camera shown first.
 */
using UnityEngine;

public class ChangeCamera : MonoBehaviour {

	public static ChangeCamera instance;
	public GameObject[] Cameras;
	int current;

	void Awake()
	{
		instance = this;
	}

	public void cameraAlternate(){
		Cameras [current].SetActive (false);
		current = (current + 1) % Cameras.Length;
		Cameras [current].SetActive (true);
	}
}
