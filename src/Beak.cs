/*
 * When a collider tagged "Bug" enters, destroys that collider's parent object and adds one to
 * BirdSceneController's food count.
 */
using UnityEngine;

public class Beak : MonoBehaviour
{
    private BirdSceneController bsc;

    private void Start()
    {
        bsc = FindObjectOfType<BirdSceneController>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Bug")
        {
            Destroy(other.transform.parent.gameObject);
            bsc.AddToFoodCount();
        }
    }
}
