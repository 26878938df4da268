/*
 * While `fly` is true, moves the gfx object straight left (bird) or right (shadow) from the start
 * point, playing the sound once. It stops after covering the start-to-end distance. The bird
 * variant then shows the blackout and loads scene build index 1, and the shadow variant hides
 * itself. Only the distance to end matters, not its direction.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BirdFly : MonoBehaviour
{
    [SerializeField] private Transform start;
    [SerializeField] private Transform end;
    [SerializeField] private Transform gfx;
    [SerializeField] private float flySpeed = 5f;
    [SerializeField] private GameObject blackout;
    [SerializeField] private AudioSource audioSource;
    [SerializeField] private bool isBird;
    private Vector3 startPos;
    private Vector3 endPos;
    public bool fly;
    private bool sounded;

    // Start is called before the first frame update
    private void Start()
    {
        startPos = start.position;
        endPos = end.position;
        gfx.position = startPos;
        gfx.gameObject.SetActive(false);
        blackout.SetActive(false);
    }

    // Update is called once per frame
    private void Update()
    {
        // Visibility follows fly on every frame, so the graphic disappears as soon as fly goes
        // false.
        gfx.gameObject.SetActive(fly);
        // sounded is never cleared, so the sound plays only on the first flight.
        if (sounded == false && fly)
        {
            audioSource.Play();
            sounded = true;
        }

        if (fly == true && isBird == true)
        {
            gfx.position += Vector3.left * flySpeed * Time.deltaTime;

            // With start at (0,0) and end at (-10,0), the stop happens on the first frame the
            // graphic is more than 10 units from start.
            if ((gfx.position - startPos).magnitude > (endPos - startPos).magnitude)
            {
                fly = false;
                blackout.SetActive(true);
                SceneManager.LoadScene(1);
            }
        }
        else if (fly == true && isBird == false)
        {
            gfx.position += Vector3.right * flySpeed * Time.deltaTime;

            if ((gfx.position - startPos).magnitude > (endPos - startPos).magnitude)
            {
                fly = false;
                gfx.gameObject.SetActive(false);
            }
        }
    }
}
