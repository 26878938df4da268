/*
 * Moves a rigidbody node from input and animates the worm in steps. The graphics stay put until
 * the node has moved length units from the last step point. They then snap to the node, swap
 * between long and short poses and play a random sound. The x scale flips to face the direction of
 * movement.
 */
using UnityEngine;

public class WormController : MonoBehaviour
{
    [SerializeField] private GameObject gfxGroup;
    [SerializeField] private GameObject shortObj;
    [SerializeField] private GameObject longObj;
    [SerializeField] private Rigidbody2D moveNode;
    [SerializeField] private float speed = 5f;
    [SerializeField] private float length = 2f;
    [SerializeField] private AudioSource[] audios;
    private Vector2 lastPos;
    private bool isLong = true;
    Vector3 moveDir;

    // Start is called before the first frame update
    void Start()
    {
        lastPos = moveNode.position;
        longObj.SetActive(isLong);
        shortObj.SetActive(!isLong);
    }

    // Update is called once per frame
    void Update()
    {
        moveDir = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
        // Clamping the magnitude to 1 stops diagonals from being faster: (1,1) becomes about
        // (0.707, 0.707).
        moveDir = moveDir.normalized * Mathf.Clamp(moveDir.magnitude, 0, 1);

        // The ±0.1 dead zone keeps the last facing, and a scale of -1 is used when moving right.
        if (moveDir.x > 0.1f)
        {
            gfxGroup.transform.localScale = new Vector3(-1, 1, 1);
        }
        else if (moveDir.x < -0.1f)
        {
            gfxGroup.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    private void FixedUpdate()
    {
        moveNode.velocity = moveDir * speed;

        // With length 2 and speed 5 at full input, a step happens about every 0.4 s.
        if ((moveNode.position - lastPos).magnitude >= length)
        {
            isLong = !isLong;

            longObj.SetActive(isLong);
            shortObj.SetActive(!isLong);

            lastPos = moveNode.position;

            gfxGroup.transform.position = lastPos;

            audios[Random.Range(0, audios.Length)].Play();
        }
    }
}
