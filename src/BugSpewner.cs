/*
 * Spawns bugs at random intervals between spawnIntervalMin and spawnIntervalMax. Each bug gets
 * start and end points just outside opposite edges of the camera view, so it crosses the screen.
 * BugMovement carries out the move, and the points are computed around the world origin, not the
 * camera's position.
 */
using UnityEngine;

public class BugSpewner : MonoBehaviour
{
    [SerializeField] private GameObject bugPrefab;
    [SerializeField] private float edgeOffset = 1f;
    [SerializeField] private float spawnIntervalMin;
    [SerializeField] private float spawnIntervalMax;
    private float spawnInterval;
    private float spawnT;

    private void Start()
    {
        spawnInterval = Random.Range(spawnIntervalMin, spawnIntervalMax);
    }

    // Update is called once per frame
    private void Update()
    {
        spawnT += Time.deltaTime;

        if (spawnT >= spawnInterval)
        {
            spawnT = 0;

            spawnInterval = Random.Range(spawnIntervalMin, spawnIntervalMax);

            SpawnBug();
        }
    }

    private void SpawnBug()
    {
        // Half-height comes from orthographicSize and half-width is that times the aspect, and
        // edgeOffset pushes the points past the visible edge. Size 5 at 16:9 gives a half-width of
        // 8.89, so with offset 1 the points lie at x = ±9.89 or y = ±6.
        var viewSizeHeight = Camera.main.orthographicSize;
        var screenAspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
        var viewSizeHeightOffset = viewSizeHeight + edgeOffset;
        var viewSizeWidthOffset = (viewSizeHeight * screenAspect) + edgeOffset;
        Vector3 start;
        Vector3 end;
        // Random.Range(0, 2) returns 0 or 1, so flipDir is -1 or 1 and picks which side is the
        // start.
        int flipDir = Random.Range(0, 2) * 2 - 1;

        // Half the time the bug crosses vertically at random x positions. Otherwise it crosses
        // horizontally at random y positions.
        if (Random.Range(0f, 1f) > 0.5f)
        {
            start = new Vector3(Random.Range(-viewSizeWidthOffset, viewSizeWidthOffset), -viewSizeHeightOffset * flipDir);
            end = new Vector3(Random.Range(-viewSizeWidthOffset, viewSizeWidthOffset), viewSizeHeightOffset * flipDir);
        }
        else
        {
            start = new Vector3(viewSizeWidthOffset * flipDir, Random.Range(-viewSizeHeightOffset, viewSizeHeightOffset));
            end = new Vector3(-viewSizeWidthOffset * flipDir, Random.Range(-viewSizeHeightOffset, viewSizeHeightOffset));
        }

        var bug = Instantiate(bugPrefab).GetComponent<BugMovement>();
        bug.startPos = start;
        bug.endPos = end;
    }
}
