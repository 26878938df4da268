/*
 * While something overlaps, adds up eating time and switches the worm's chomping on or off. After
 * eatTime in total, it stops chomping and calls WormSceneController.EatLeaf once.
 */
using UnityEngine;

public class LeafPoint : MonoBehaviour
{
    [SerializeField] private float eatTime = 1.5f;
    private WormEating wormEating;
    private bool eating;
    private bool ate;
    private float eatCountDown;

    private void Start()
    {
        wormEating = FindAnyObjectByType<WormEating>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (eating && !ate)
        {
            eatCountDown += Time.deltaTime;

            if (eatCountDown >= eatTime)
            {
                ate = true;
                wormEating.eating = false;
                FindObjectOfType<WormSceneController>().EatLeaf();
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Once this leaf is eaten, entering or leaving no longer touches the worm's flag, so the
        // next leaf controls it. Time adds up across separate visits.
        if (!ate)
        {
            wormEating.eating = true;
        }

        eating = true;
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (!ate)
        {
            wormEating.eating = false;
        }

        eating = false;
    }
}
