/*
 * Connects any object with BacteriaMovement that enters this trigger, so it starts being pushed.
 */
using UnityEngine;

public class BacteriaCollector : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<BacteriaMovement>())
        {
            other.GetComponent<BacteriaMovement>().Connect();
        }
    }
}
