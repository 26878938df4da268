/*
 * While connected, gives the rigidbody a push of pushForce toward the BacteriesController's object
 * every pushInterval seconds of physics time. Connect turns pushing on and moves the object to
 * layer 8, and it runs at Start when connected is preset.
 */
using UnityEngine;

public class BacteriaMovement : MonoBehaviour
{
    [SerializeField] private float pushForce = 5f;
    [SerializeField] private float pushInterval = 0.4f;
    [SerializeField] private Rigidbody2D rb;
    private Transform target;
    [SerializeField] private bool connected;
    private float pushT;

    // Start is called before the first frame update
    private void Start()
    {
        // A BacteriesController must exist in the scene, because target is read on every push.
        target = FindObjectOfType<BacteriesController>().transform;

        if (connected)
        {
            Connect();
        }
    }

    private void FixedUpdate()
    {
        if (connected == false)
        {
            return;
        }

        pushT += Time.fixedDeltaTime;

        if (pushT >= pushInterval)
        {
            pushT = 0;

            Vector2 dir = target.position - transform.position;

            // Normalising makes every push the same strength at any distance, whether 1 or 10
            // units away.
            dir.Normalize();

            rb.AddForce(dir * pushForce);
        }
    }

    public void Connect()
    {
        connected = true;
        gameObject.layer = 8;
    }
}
