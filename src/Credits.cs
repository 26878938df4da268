/*
 * Start stores gfx's placed position as the destination, moves gfx down to start and hides it.
 * Once scrool is set by Plant, gfx is shown and rises at speed until it passes that destination.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
    [SerializeField] private GameObject gfx;
    [SerializeField] private Transform start;
    [SerializeField] private float speed = 5f;
    private Vector3 startPos;
    private Vector3 endPos;

    public bool scrool;

    // Start is called before the first frame update
    private void Start()
    {
        startPos = start.position;
        endPos = gfx.transform.position;
        gfx.SetActive(false);
        gfx.transform.position = startPos;
    }

    // Update is called once per frame
    private void Update()
    {
        if (scrool == false)
        {
            return;
        }

        gfx.transform.position += Vector3.up * speed * Time.deltaTime;

        gfx.SetActive(true);
        // Only the distance travelled is compared, so the destination must lie above start for the
        // upward motion to reach it.
        if ((startPos - endPos).magnitude < (gfx.transform.position - startPos).magnitude)
        {
            scrool = false;
        }
    }
}
