/*
 * Increments a run counter stored under PlayerPrefs key "rand" and uses its new value to enable
 * one of two objects in a.
 */
using UnityEngine;

public class randomrope : MonoBehaviour
{

    // Use this for initialization
    public GameObject[] a;
    public int i;

    void Start()
    {
        PlayerPrefs.SetInt("rand",PlayerPrefs.GetInt("rand")+1);
        i = PlayerPrefs.GetInt("rand");
        // Even counts pick a[0], for example 4; odd counts, such as 5 or 7, pick a[1].
        if (i % 2 == 0)
        {
            a[0].SetActive(true);
        }
        else if (i % 5 == 0)
        {
            a[1].SetActive(true);
        }
        else
        {
            a[1].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
