/*
 * Shows only the leaf at activeLeaf, and LeafPoint advances it through EatLeaf. When the
 * second-to-last leaf becomes active, the shadow flies over. At the last leaf the bird flies, and
 * its BirdFly then loads the next scene.
 */
using UnityEngine;

public class WormSceneController : MonoBehaviour
{
    [SerializeField] private BirdFly shadowObj;
    [SerializeField] private BirdFly birdObj;
    [SerializeField] private GameObject[] leaves;
    [SerializeField] private int activeLeaf;

    // Start is called before the first frame update
    private void Start()
    {
        UpdateLeaves();
    }

    public void EatLeaf()
    {
        activeLeaf += 1;
        UpdateLeaves();
    }

    private void UpdateLeaves()
    {
        for (int i = 0; i < leaves.Length; i++)
        {
            if (i == activeLeaf)
            {
                leaves[i].SetActive(true);
            }
            else
            {
                leaves[i].SetActive(false);
            }
        }

        // With 5 leaves, index 3 triggers FlyOver and index 4 triggers Snatch. Past the end, no
        // leaf shows and neither fires. Start also runs this check, so a preset activeLeaf
        // triggers at once.
        if (activeLeaf == leaves.Length - 2)
        {
            FlyOver();
        }
        else if (activeLeaf == leaves.Length - 1)
        {
            Snatch();
        }
    }

    private void FlyOver()
    {
        shadowObj.fly = true;
    }

    private void Snatch()
    {
        birdObj.fly = true;
    }
}
