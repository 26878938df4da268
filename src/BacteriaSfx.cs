using UnityEngine;

public class BacteriaSfx : MonoBehaviour
{
    [SerializeField] private float soundIntervalMin;
    [SerializeField] private float soundIntervalMax;
    [SerializeField] private AudioSource[] audioSources;
    private float soundInterval;
    private float t;

    // Start is called before the first frame update
    private void Start()
    {
        // The float overload includes both ends, so each wait falls between min and max.
        soundInterval = Random.Range(soundIntervalMin, soundIntervalMax);
    }

    // Update is called once per frame
    private void Update()
    {
        t += Time.deltaTime;

        if (t >= soundInterval)
        {
            t = 0;
            // The int overload excludes the max, so any index from 0 to Length-1 can be picked.
            audioSources[Random.Range(0, audioSources.Length)].Play();

            soundInterval = Random.Range(soundIntervalMin, soundIntervalMax);
        }
    }
}
