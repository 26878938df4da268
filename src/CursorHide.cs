/*
 * Confines the cursor to the game window, reapplied every frame.
 */
using UnityEngine;

public class CursorHide : MonoBehaviour
{
    void Update()
    {
        Cursor.lockState = CursorLockMode.Confined;
    }
}
