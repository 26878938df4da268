/*
 * Moves the object in a straight line from startPos toward endPos at speed. It destroys the object
 * once it is farther from startPos than the full start-to-end distance.
 */
using UnityEngine;

public class BugMovement : MonoBehaviour
{
    [SerializeField] private float speed = 5f;
    public Vector3 startPos;
    public Vector3 endPos;

    private void Start()
    {
        // BugSpewner assigns startPos and endPos right after Instantiate, before Start runs.
        transform.position = startPos;
    }

    private void Update()
    {
        var dir = endPos - startPos;

        transform.position += dir.normalized * speed * Time.deltaTime;

        if (dir.magnitude < (startPos - transform.position).magnitude)
        {
            Destroy(gameObject);
        }
    }
}
