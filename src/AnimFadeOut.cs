/*
 * Plays a one-shot frame animation on a UI Image once `play` is true, playing the audio source on
 * the first frame and on each later frame change. After the last sprite has shown for one
 * interval, it holds that sprite, stops and loads scene build index 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AnimFadeOut : MonoBehaviour
{
    [SerializeField] private float interval = 0.4f;
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private Image sr;
    [SerializeField] private AudioSource audioS;
    private float intervalT;
    public bool play = true;
    private bool first = true;
    private int index;

    private void Start()
    {
        // The image stays hidden until Update first runs with play set, so nothing shows before
        // the animation starts.
        sr.enabled = false;
        sr.sprite = sprites[index];
    }

    // Update is called once per frame
    private void Update()
    {
        if (play == false)
        {
            return;
        }

        if (first == true)
        {
            audioS.Play();
            first = false;
        }

        sr.enabled = true;

        intervalT += Time.deltaTime;

        if (intervalT >= interval)
        {
            intervalT = 0;

            index += 1;

            // With 4 sprites and interval 0.4, frames 1 to 3 appear at 0.4, 0.8 and 1.2 s, and at
            // 1.6 s index reaches 4, so the scene loads.
            if (index >= sprites.Length)
            {
                play = false;
                sr.sprite = sprites[sprites.Length - 1];
                SceneManager.LoadScene(3);

                return;
            }

            sr.sprite = sprites[index];

            audioS.Play();
        }
    }
}
