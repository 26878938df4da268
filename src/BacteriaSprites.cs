/*
 * Gives each instance a random sprite, since the integer Random.Range can return any index from 0
 * to Length - 1.
 */
using UnityEngine;

public class BacteriaSprites : MonoBehaviour
{
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private SpriteRenderer sr;

    private void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
        sr.sprite = sprites[Random.Range(0, sprites.Length)];
    }
}
