using UnityEngine;

public class ConsumePointer : MonoBehaviour
{
    [SerializeField] private float updateSpeed = 0.1f;
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private SpriteRenderer sr;
    private int index;
    private float indexT;

    // Start is called before the first frame update
    private void Start()
    {
        sr.sprite = sprites[index];
    }

    // Update is called once per frame
    private void Update()
    {
        indexT += Time.deltaTime;

        // Advances one sprite every updateSpeed seconds and wraps to the first. sprites must not
        // be empty, since Start reads index 0.
        if (indexT >= updateSpeed)
        {
            indexT = 0;
            index += 1;
            if (index >= sprites.Length)
            {
                index = 0;
            }

            sr.sprite = sprites[index];
        }
    }
}
