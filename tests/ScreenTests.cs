/*
 * Drives the menu, Loading, Logout and Rank scripts by hand and checks the scene, the PlayerPrefs
 * and the sign-in flag they leave. The SDK answers at once, so sign-in results can be checked
 * straight after the call.
 */
using com.unity3d.player;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest
{
    /// <summary>
    /// C# runs this initializer before the GameTest constructor, and that constructor's scene load
    /// then clears the object list; the menu still works through this field, but Find no longer
    /// sees it.
    /// </summary>
    private StartService menu = new GameObject("Menu").AddComponent<StartService>();

    [Fact]
    public void OperationButtonLoadsTheGameThroughLoading()
    {
        menu.levelsubtract();
        Assert.Equal("2", PlayerPrefs.GetString("type"));
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);

        GameObject obj = new GameObject("Loading");
        Loading loading = obj.AddComponent<Loading>();
        loading.m_Slider = obj.AddComponent<Slider>();
        loading.m_Text = obj.AddComponent<Text>();
        obj.SendMessage("Start");
        Assert.Equal(100f, loading.m_Slider.value);
        Assert.Equal("100%", loading.m_Text.text);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PlayModeWaitsForSignInThroughTheSdk()
    {
        // The Logout object must exist first, or the SDK's loginState answer has no object to
        // reach.
        new GameObject("Logout").AddComponent<Logout>();
        menu.modetest();
        Assert.Equal("Start", SceneManager.GetActiveScene().name);
        Assert.Equal("", PlayerPrefs.GetString("mode"));
        Assert.True(GameToSDK.isLogin);

        menu.modetest();
        Assert.Equal("1", PlayerPrefs.GetString("mode"));
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LogoutPassesOnTheSdksAnswers()
    {
        SceneManager.LoadScene("Game");
        new GameObject("Logout").AddComponent<Logout>();
        UnityPlayer.UnitySendMessage("Logout", "loginState", "true");
        // The test expects an answer other than "true" to leave the flag set.
        UnityPlayer.UnitySendMessage("Logout", "loginState", "yes");
        Assert.True(GameToSDK.isLogin);

        UnityPlayer.UnitySendMessage("Logout", "logoutSuccess", "");
        Assert.Equal("Start", SceneManager.GetActiveScene().name);
        Assert.False(GameToSDK.isLogin);
    }

    private static Text OpenRank(Toggle[] toggles)
    {
        GameObject scrollView = new GameObject("ScrollView");
        Rank rank = scrollView.AddComponent<Rank>();
        rank.m_Text = scrollView.AddComponent<Text>();
        GameObject group = new GameObject("SingleToggle");
        group.AddComponent<SingleToggle>();
        for (int i = 0; i < 4; i++)
        {
            GameObject child = new GameObject("Toggle" + i);
            // Children are parented in order, so GetChild(i) on the group gives toggles[i].
            child.transform.SetParent(group.transform);
            toggles[i] = child.AddComponent<Toggle>();
        }

        scrollView.SendMessage("Start");
        group.SendMessage("Start");
        return rank.m_Text;
    }

    [Fact]
    public void RankScreenShowsTheTableOfItsTypeAndToggle()
    {
        ScoreManaer.saveCurrentScore(2, 2, 3, 500);
        ScoreManaer.saveHistoryScore();
        ScoreManaer.saveCurrentScore(2, 2, 4, 900);
        ScoreManaer.saveHistoryScore();
        ScoreManaer.saveCurrentScore(3, 1, 5, 700);
        ScoreManaer.saveHistoryScore();
        // This last score is only saved as current, yet the test expects it in the opening
        // addition table.
        ScoreManaer.saveCurrentScore(2, 1, 2, 400);
        menu.enterRank1();
        Assert.Equal("Rank", SceneManager.GetActiveScene().name);

        Toggle[] toggles = new Toggle[4];
        Text text = OpenRank(toggles);
        Assert.Equal("1  2  400\n", text.text);
        // Switching on toggle 1 shows the subtraction table, and switching it off leaves that
        // table in place. Toggle 3 shows an empty table, because no division score was filed.
        toggles[1].isOn = true;
        Assert.Equal("1  4  900\n2  3  500\n", text.text);
        toggles[1].isOn = false;
        Assert.Equal("1  4  900\n2  3  500\n", text.text);
        toggles[3].isOn = true;
        Assert.Equal("", text.text);

        menu.enterRank2();
        text = OpenRank(toggles);
        Assert.Equal("1  5  700\n", text.text);
        // Find skips inactive objects, so null here means the toggle group was hidden for the mode
        // 3 table.
        Assert.Null(GameObject.Find("SingleToggle"));
    }
}
