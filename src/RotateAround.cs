/*
 * Orbits this object around target for about four seconds, then enables CameraFollow and disables
 * itself.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
{
    public Transform target;
    bool orbiting;
    void Start()
    {
        orbiting = true;
    }
    void Update()
    {
        if (orbiting == true)
        {
            // Only the axis direction matters, so this turns about world up at 90 degrees per
            // second, about 360 degrees over four seconds.
            transform.RotateAround(target.position, new Vector3(0, 0.01f, 0), 90 * Time.deltaTime);
            StartCoroutine(EndOrbitLater());
        }

    }
    /// <summary>
    /// Ends the orbit at once with the same handoff the coroutine makes after its wait.
    /// </summary>
    public void ResetValue()
    {
        orbiting = false;
        gameObject.GetComponent<CameraFollow>().enabled = true;
        this.enabled = false;
    }
    System.Collections.IEnumerator EndOrbitLater()
    {
        yield return new WaitForSeconds(4f);
        orbiting = false;
        gameObject.GetComponent<CameraFollow>().enabled = true;
        this.enabled = false;
    }
}
