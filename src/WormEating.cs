/*
 * LeafPoint sets eating. While it is true, the worm alternates between the eatingObjs and calmObjs
 * sets every chompInterval seconds and plays a random chomp on each switch. When eating goes
 * false, the worm returns to the calm set once and the timer resets. isEating holds the pose
 * currently shown.
 */
using UnityEngine;

public class WormEating : MonoBehaviour
{
    [SerializeField] private GameObject[] eatingObjs;
    [SerializeField] private GameObject[] calmObjs;
    [SerializeField] private float chompInterval = 0.2f;
    [SerializeField] private AudioSource[] audios;
    public bool eating;
    private float eatT;
    private bool isEating;

    /// <summary>
    /// The worm starts in the calm pose, since isEating is false.
    /// </summary>
    void Start()
    {
        foreach (var item in eatingObjs)
        {
            item.SetActive(isEating);
        }

        foreach (var item in calmObjs)
        {
            item.SetActive(!isEating);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (eating)
        {
            eatT += Time.deltaTime;

            // Each toggle is one chomp, so at 0.2 s a full open and close takes 0.4 s.
            if (eatT >= chompInterval)
            {
                isEating = !isEating;

                audios[Random.Range(0, audios.Length)].Play();

                foreach (var item in eatingObjs)
                {
                    item.SetActive(isEating);
                }

                foreach (var item in calmObjs)
                {
                    item.SetActive(!isEating);
                }

                eatT = 0;
            }
        }
        else
        {
            // The reset only runs if the eating pose is showing. If eating stops in the calm pose,
            // eatT keeps its value for the next bout.
            if (isEating == true)
            {
                isEating = false;

                foreach (var item in eatingObjs)
                {
                    item.SetActive(isEating);
                }

                foreach (var item in calmObjs)
                {
                    item.SetActive(!isEating);
                }

                eatT = 0;
            }
        }
    }
}
