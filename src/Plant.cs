/*
 * Runs three phases on one timer. It waits delay seconds and then shows screamObj, steps through
 * growSprites every interval, and then loops swaySprites. After the first full sway loop, it
 * starts the credits once.
 */
using UnityEngine;

public class Plant : MonoBehaviour
{
    [SerializeField] private float interval = 0.4f;
    [SerializeField] private float delay = 4f;
    [SerializeField] private Sprite[] growSprites;
    [SerializeField] private Sprite[] swaySprites;
    [SerializeField] private SpriteRenderer sr;
    [SerializeField] private GameObject screamObj;
    private float intervalT;
    private int index;
    private bool grown;
    private bool delayed;
    private bool calledCredits;

    // Start is called before the first frame update
    private void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        sr.sprite = growSprites[0];
    }

    // Update is called once per frame
    private void Update()
    {
        intervalT += Time.deltaTime;
        // The timer is reset at every tick and phase change, so each phase counts from zero.
        if (delayed == false && intervalT >= delay)
        {
            intervalT = 0;
            delayed = true;
            screamObj.SetActive(true);
        }
        else if (grown == false && intervalT >= interval && delayed == true)
        {
            intervalT = 0;

            index += 1;

            // Once the last grow sprite has shown, the next tick switches to sway frame 0. With 3
            // grow sprites, the ticks show grow 1, grow 2, then sway 0.
            if (index >= growSprites.Length)
            {
                grown = true;
                index = 0;

                sr.sprite = swaySprites[0];
            }
            else
            {
                sr.sprite = growSprites[index];
            }
        }
        else if (grown == true && intervalT >= interval && delayed == true)
        {
            intervalT = 0;

            index += 1;

            // Credits start the first time the sway index wraps back to 0, which needs a Credits
            // object in the scene.
            if (index >= swaySprites.Length)
            {
                index = 0;

                if (calledCredits == false)
                {
                    calledCredits = true;
                    FindObjectOfType<Credits>().scrool = true;
                }
            }

            sr.sprite = swaySprites[index];
        }
    }
}
