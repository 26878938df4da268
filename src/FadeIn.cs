using UnityEngine;
using UnityEngine.UI;

public class FadeIn : MonoBehaviour
{
    [SerializeField] private float duration = 2;
    [SerializeField] private Image image;
    private float colorT;

    private void Awake()
    {
        image.gameObject.SetActive(true);
        image.color = new Color(0f, 0f, 0f, 1f);
    }

    // Update is called once per frame
    private void Update()
    {
        //If the duration is complete disable the blackout roundel
        colorT += Time.deltaTime;

        var colorClamp = Mathf.Clamp01(colorT / duration);
        // Alpha eases out as 1 - t^3.5. At half the duration it is still about 0.91, so most of
        // the fade happens late.
        colorClamp = 1f - Mathf.Pow(Mathf.Abs(colorClamp), 3.5f);

        image.color = new Color(0, 0, 0, colorClamp);

        if (colorT >= duration)
        {
            // Deactivating this object also stops its Update.
            gameObject.SetActive(false);
        }
    }
}
