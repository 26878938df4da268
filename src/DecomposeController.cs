/*
 * FeedPoint calls Decompose with a part index. Each call hides that bird part, plays a sound and
 * raises the spawner's stage, so bacteria spawn at the next interval in spawnIntervals.
 */
using UnityEngine;

public class DecomposeController : MonoBehaviour
{
    [SerializeField] private GameObject[] birdParts;
    [SerializeField] private AnimFadeOut animFadeOut;
    [SerializeField] private AudioSource audioSource;
    private BacteriaSpawner spawner;
    private int stage;

    // Start is called before the first frame update
    private void Start()
    {
        spawner = FindObjectOfType<BacteriaSpawner>();
    }

    public void Decompose(int index)
    {
        stage += 1;
        spawner.stage += 1;

        birdParts[index].SetActive(false);

        audioSource.Play();

        // stage counts calls, not distinct parts; the fade-out starts once the count reaches the
        // number of parts.
        if (stage == birdParts.Length)
        {
            animFadeOut.play = true;
        }
    }
}
