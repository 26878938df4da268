/*
 * Input is sampled each frame in Update, and FixedUpdate applies it as rigidbody velocity, scaled
 * by speed.
 */
using UnityEngine;

public class BacteriesController : MonoBehaviour
{
    [SerializeField] private Rigidbody2D rb;
    [SerializeField] private float speed = 0.2f;
    private Vector3 moveDir;

    // Update is called once per frame
    private void Update()
    {
        moveDir = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
    }

    private void FixedUpdate()
    {
        rb.velocity = moveDir * speed;
    }
}
