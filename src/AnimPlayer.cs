using UnityEngine;

public class AnimPlayer : MonoBehaviour
{
    [SerializeField] private float interval = 0.4f;
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private SpriteRenderer sr;
    private float intervalT;
    private int index;

    // Start is called before the first frame update
    private void Start()
    {
        // This replaces the serialized reference with this object's own SpriteRenderer.
        sr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    private void Update()
    {
        intervalT += Time.deltaTime;

        if (intervalT >= interval)
        {
            intervalT = 0;

            index += 1;

            // Wraps to the first sprite so the animation loops. sprites must not be empty.
            if (index >= sprites.Length)
            {
                index = 0;
            }

            sr.sprite = sprites[index];
        }
    }
}
