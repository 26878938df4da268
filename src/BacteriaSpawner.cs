/*
 * Instantiates bacteriaPrefab at this object's position every spawnIntervals[stage] seconds.
 */
using UnityEngine;

public class BacteriaSpawner : MonoBehaviour
{
    [SerializeField] private GameObject bacteriaPrefab;
    [SerializeField] private float[] spawnIntervals = new float[5];
    private bool spawn = true;
    private float spawnT;
    public int stage;

    // Update is called once per frame
    private void Update()
    {
        if (spawn)
        {
            spawnT += Time.deltaTime;

            // stage indexes spawnIntervals, so it must stay below its length (5 by default).
            // DecomposeController.Decompose raises it by one per call.
            if (spawnT >= spawnIntervals[stage])
            {
                spawnT = 0;

                Instantiate(bacteriaPrefab, transform.position, Quaternion.identity);
            }
        }
    }
}
