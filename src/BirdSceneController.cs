/*
 * Drives the bird scene's ending from the food count, which Beak raises through AddToFoodCount. At
 * shotGoal the shot flash and sound play, and the flash is hidden after shotFlashTime. At killGoal
 * the player is hidden and a timed chain runs: blood flash, then clear flash, then black flash,
 * then scene build index 2 loads. Both sequences share the flashT timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BirdSceneController : MonoBehaviour
{
    [SerializeField] private GameObject shotFlash;
    [SerializeField] private GameObject bloodFlash;
    [SerializeField] private GameObject clearFlash;
    [SerializeField] private GameObject blackFlash;
    [SerializeField] private GameObject player;
    [Space]
    [SerializeField] private float shotFlashTime;
    [Space]
    [SerializeField] private float bloodFlashTime;
    [Space]
    [SerializeField] private float clearFlashTime;
    [Space]
    [SerializeField] private float blackTime;
    [SerializeField] private AudioSource shotAudio;
    [SerializeField] private AudioSource killAudio;
    [SerializeField] private AudioSource eatAudio;
    [Space]
    public int foodCount;
    [Space]
    [SerializeField] private int shotGoal = 5;
    [SerializeField] private int killGoal = 8;
    private float flashT;
    private bool shot;
    private bool killed;
    private bool bloodFlashed;
    private bool clearFlashed;

    public void AddToFoodCount()
    {
        foodCount += 1;

        Debug.Log(foodCount);

        // ActOnFood tests with ==, so each goal fires only once, on the exact count. With the
        // defaults, the 5th bug triggers the shot and the 8th the kill.
        ActOnFood();

        eatAudio.Play();
    }

    private void ActOnFood()
    {
        // Because of the else-if, only the shot fires if shotGoal and killGoal are equal.
        if (foodCount == shotGoal)
        {
            shot = true;

            shotFlash.SetActive(true);
            shotAudio.Play();
        }
        else if (foodCount == killGoal)
        {
            killed = true;

            bloodFlash.SetActive(true);
            player.SetActive(false);

            killAudio.Play();
        }
    }

    // Update is called once per frame
    private void Update()
    {
        if (shot)
        {
            flashT += Time.deltaTime;

            if (flashT >= shotFlashTime)
            {
                shot = false;
                shotFlash.SetActive(false);
                
                flashT = 0;
            }
        }

        if (killed)
        {
            // Each stage sets flashT back to 0, so every duration counts from the end of the stage
            // before. For example, blood 1 s, clear 0.5 s and black 2 s load the scene about 3.5 s
            // after the kill.
            flashT += Time.deltaTime;

            if (flashT >= bloodFlashTime && bloodFlashed == false)
            {
                flashT = 0;
                bloodFlashed = true;

                bloodFlash.SetActive(false);
                clearFlash.SetActive(true);
            }
            else if (flashT >= clearFlashTime && bloodFlashed == true && clearFlashed == false)
            {
                flashT = 0;
                clearFlashed = true;

                clearFlash.SetActive(false);
                blackFlash.SetActive(true);
            }
            else if (flashT >= blackTime && bloodFlashed == true && clearFlashed == true)
            {
                SceneManager.LoadScene(2);
            }
        }
    }
}
