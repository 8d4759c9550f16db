/*
 * Each frame, shows only the level window at levelIndex with its Animator and missionsText
 * enabled, and hides every other window with both disabled. The button handlers move levelIndex
 * around 0 to 9 and turn off the typewriter sound.
 */
using UnityEngine;

public class LevelsManager : MonoBehaviour
{
    //---------------------------------------------------------------------//
    // LEVELS MANAGER SCRIPT//
    public GameObject[] levelWindows;
    public GameObject typewritterSnd;
    /// <summary>
    /// Static, so every LevelsManager instance shares one index, and it keeps its value across
    /// scene loads.
    /// </summary>
    public static int levelIndex = 0;
    void Update()
    {

        //LEVELS ANIMATIONS MANAGEMENT//
        for (int i = 0; i < levelWindows.Length; i++)
        {
            if (i == levelIndex)
            {
                levelWindows[i].GetComponent<Animator>().enabled = true;
                levelWindows[i].GetComponent<missionsText>().enabled = true;
                if (!levelWindows[i].activeInHierarchy)
                {
                    levelWindows[i].SetActive(true);
                }
            }
            else
            {
                levelWindows[i].GetComponent<Animator>().enabled = false;
                levelWindows[i].GetComponent<missionsText>().enabled = false;
                levelWindows[i].SetActive(false);
            }
        }
        //-------------------------------//
    }
    //LEVELS INDEX MANAGEMENT//
    public void nextLevelBtnClick()
    {
        // Wraps forward: 9 becomes -1, and the increment then gives 0.
        if (levelIndex == 9)
        {
            levelIndex = -1;
        }
        levelIndex++;
        typewritterSnd.SetActive(false);
    }
    public void previousLevelBtnClick()
    {
        // Wraps backward: 0 becomes 10, and the decrement then gives 9.
        if (levelIndex == 0)
        {
            levelIndex = 10;
        }
        levelIndex--;
        typewritterSnd.SetActive(false);
    }
    //-------------------------------//
    //---------------------------------------------------------------------//
}
