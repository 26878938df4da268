/*
 * While something overlaps this trigger, adds up eating time and plays a random chomp every
 * soundInterval. After eatTime in total, it calls Decompose with partIndex once.
 */
using UnityEngine;

public class FeedPoint : MonoBehaviour
{
    [SerializeField] private int partIndex;
    [SerializeField] private float eatTime = 1.5f;
    [SerializeField] private float soundInterval = 0.1f;
    [SerializeField] private AudioSource[] audioSources;
    private bool eating;
    private bool ate;
    private float eatCountDown;
    private float t;

    // Update is called once per frame
    private void Update()
    {
        if (eating && !ate)
        {
            // eatCountDown is never reset, so separate visits add up: 1 s plus 0.5 s reaches the
            // default 1.5.
            eatCountDown += Time.deltaTime;
            t += Time.deltaTime;

            if (t >= soundInterval)
            {
                t = 0;
                audioSources[Random.Range(0, audioSources.Length)].Play();
            }

            if (eatCountDown >= eatTime)
            {
                ate = true;
                FindObjectOfType<DecomposeController>().Decompose(partIndex);
                Debug.Log("Ate");
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Any collider counts, and any exit stops eating even if another collider is still inside.
        eating = true;
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        eating = false;
    }
}
