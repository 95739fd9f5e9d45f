using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public Transform target;
	Vector3 offset;

	// Start runs when RotateAround first enables this, so the offset is the one the orbit ended at.
	void Start()
	{
		offset = transform.position - target.position;
	}

	void Update()
	{
		transform.position = target.position + offset;
	}
}
