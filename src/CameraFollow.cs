/*
 * Keeps an object at the fixed offset from a target that they had when it first started running.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target;
	Vector3 offset;

	// Runs once RotateAround enables this.
	void Start()
	{
		offset = transform.position - target.position;
	}

	void Update()
	{
		transform.position = target.position + offset;
	}
}
