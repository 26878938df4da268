/*
 * Mirrors an entering bird through the origin, so (9, 3) becomes (-9, -3) and it reappears at the
 * opposite edge.
 */
using UnityEngine;

public class EdgeGuard : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<BirdController>())
        {
            Transform root = other.transform;
            root.position = new Vector3(-root.position.x, -root.position.y, root.position.z);
        }
    }
}
