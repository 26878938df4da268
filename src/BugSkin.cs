/*
 * Picks a random sprite for the bug when it is created.
 */
using UnityEngine;

public class BugSkin : MonoBehaviour
{
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private SpriteRenderer sr;

    private void Awake()
    {
        sr.sprite = sprites[Random.Range(0, sprites.Length)];
    }
}
