using UnityEngine;

public class transparent : MonoBehaviour {
    public float cutOffValue;     //The original cut off value serialized
    public float cutOnnValue;
    public Material renderer;
    public GameObject cube;
    public Animator ani;

    // Use this for initialization
    void Start () {
		    
	}

    /// <summary>
    /// The "on" flag stays true while a "ring"-tagged collider is inside and cube is active.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (cube.activeInHierarchy == true && other.gameObject.transform.tag == "ring")
        {
            ani.SetBool("on", true);
        }

    }

    /// <summary>
    /// If cube is inactive when the ring leaves, "on" keeps its last value.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (cube.activeInHierarchy == true && other.gameObject.transform.tag == "ring")
        {
            ani.SetBool("on", false);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
