/*
 * Each frame moves the object to a random local offset within jitterDis of its parent's origin and
 * clears its local rotation.
 */
using UnityEngine;

public class Jitter : MonoBehaviour
{
    [SerializeField] private float jitterDis = 0.3f;

    // Update is called once per frame
    void Update()
    {
        var dir = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f));

        // Corners of the random square reach length 1.41, so clamping keeps the offset inside the
        // unit circle.
        dir = dir.normalized * Mathf.Clamp01(dir.magnitude);

        transform.SetLocalPositionAndRotation(dir * jitterDis, Quaternion.identity);
    }
}
