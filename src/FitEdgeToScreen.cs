/*
 * Scales the object each frame to cover the camera view plus offset on every side. Size 5, aspect
 * 2 and offset 1 give (22, 12).
 */
using UnityEngine;

public class FitEdgeToScreen : MonoBehaviour
{
    [SerializeField] private float offset;

    private void Update()
    {
        var viewSizeHeight = Camera.main.orthographicSize;
        var screenAspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
        transform.localScale = new Vector3((viewSizeHeight * screenAspect + offset) * 2, (viewSizeHeight + offset) * 2, 1);
    }
}
