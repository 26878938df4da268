/*
 * Steers a bird that always flies forward: the horizontal axis turns it around z, and FixedUpdate
 * sets velocity along its local up at flySpeed.
 */
using UnityEngine;

public class BirdController : MonoBehaviour
{
    [SerializeField] private Rigidbody2D rb;
    [SerializeField] private float flySpeed = 5f;
    [SerializeField] private float rotationSpeed = 200;
    [SerializeField] private GameObject leftObj, midObj, rightObj;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // The axis is negated, so pressing right (positive) gives a negative z rotation, which is
        // a clockwise turn.
        var rotation = -Input.GetAxis("Horizontal");

        transform.Rotate(0, 0, rotation * rotationSpeed * Time.deltaTime);

        // The 0.2 dead zone selects exactly one pose: below -0.2 (turning right) shows rightObj,
        // above 0.2 shows leftObj, and anything between shows midObj.
        if (rotation < -0.2f)
        {
            leftObj.SetActive(false);
            midObj.SetActive(false);
            rightObj.SetActive(true);
        }
        else if (rotation > 0.2f)
        {
            leftObj.SetActive(true);
            midObj.SetActive(false);
            rightObj.SetActive(false);
        }
        else
        {
            leftObj.SetActive(false);
            midObj.SetActive(true);
            rightObj.SetActive(false);
        }
    }

    private void FixedUpdate()
    {
        rb.velocity = transform.up * flySpeed;
    }
}
