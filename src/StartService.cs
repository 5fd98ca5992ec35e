/*
 * Button handlers for the start menu: they record the chosen mode and operation type in
 * PlayerPrefs as strings and load the next scene. Handlers for rank, game modes and the guide load
 * nothing while GameToSDK reports no login and call login instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class StartService : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    public void enterRank1()
    {
        // The pending score is merged into its board before the Rank scene reads the boards;
        // RankType 1 lets SingleToggle show the per-type toggles, and 2 hides them.
        ScoreManaer.saveHistoryScore();
        PlayerPrefs.SetInt("RankType", 1);
        SceneManager.LoadScene("Rank");
    }

    public void enterRank2()
    {
        ScoreManaer.saveHistoryScore();
        PlayerPrefs.SetInt("RankType", 2);
        SceneManager.LoadScene("Rank");
    }

    public void enterRankType()
    {
        if (GameToSDK.isLogin)
        {
            SceneManager.LoadScene("RankType");
        }
        else
        {
            GameToSDK.getInstance().login();
        }
    }

    public void backGame()
    {
        SceneManager.LoadScene("Start");
    }

    /// <summary>
    /// type is stored as a string, "1" to "4" matching Level types 1 add through 4 divide, so
    /// readers must use GetString.
    /// </summary>
    public void levelplus()
    {
        PlayerPrefs.SetString("type", "1");
        SceneManager.LoadScene("Loading");
    }

    public void levelsubtract()
    {
        PlayerPrefs.SetString("type", "2");
        SceneManager.LoadScene("Loading");
    }

    public void levelmultiple()
    {
        PlayerPrefs.SetString("type", "3");
        SceneManager.LoadScene("Loading");
    }

    public void leveldivide()
    {
        PlayerPrefs.SetString("type", "4");
        SceneManager.LoadScene("Loading");
    }

    public void modetest()
    {
        if (GameToSDK.isLogin)
        {
            PlayerPrefs.SetString("mode", "1");
            SceneManager.LoadScene("Game");
        }
        else
        {
            GameToSDK.getInstance().login();
        }
    }

    public void modeselect()
    {
        if (GameToSDK.isLogin)
        {
            PlayerPrefs.SetString("mode", "2");
            SceneManager.LoadScene("Game");
        }
        else
        {
            GameToSDK.getInstance().login();
        }
    }

    public void modefree()
    {
        if (GameToSDK.isLogin)
        {
            // Free mode starts at type 1 and goes through the Loading scene, while modes 1 and 2
            // open Game directly.
            PlayerPrefs.SetString("mode", "3");
            PlayerPrefs.SetString("type", "1");
            SceneManager.LoadScene("Loading");
        }
        else
        {
            GameToSDK.getInstance().login();
        }
    }

    public void aboutGame()
    {
        if (GameToSDK.isLogin)
        {
            SceneManager.LoadScene("Guide");
        }
        else
        {
            GameToSDK.getInstance().login();
        }
    }
}
