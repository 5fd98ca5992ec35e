/*
 * Walks the game's screens in one run: Main presses the menu's button methods on a StartService
 * and prints the active scene, the mode and type strings from PlayerPrefs and the sign-in flag
 * after each step. Create and OpenMenu add components and send Start at once. Load and OpenRank
 * first wire the UI fields that Start reads. A scene load empties the object list, so OpenMenu is
 * called again to rebuild the menu and Logout objects after going back.
 */
using System;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for one pass through every screen: creates each scene's objects with the
/// stand-in, starts them, presses the buttons and prints what came of it.
/// </summary>
public class Program
{
    private static StartService menu;

    public static void Main()
    {
        SceneManager.LoadScene("Start");
        OpenMenu();
        Print("start");
        // The first modetest comes before sign-in, and the Logout object from OpenMenu is there to
        // receive the SDK's answer; the second modetest is the one meant to start the mode.
        menu.modetest();
        Print("modetest before sign-in, answered by the SDK");
        menu.modetest();
        Print("modetest");
        menu.backGame();
        OpenMenu();
        menu.modeselect();
        Print("modeselect");

        menu.levelplus();
        Load("levelplus");
        menu.levelsubtract();
        Load("levelsubtract");
        menu.levelmultiple();
        Load("levelmultiple");
        menu.leveldivide();
        Load("leveldivide");

        // Both keys hold strings set by the buttons; int.Parse throws if a key was never set,
        // because the missing key reads as an empty string.
        int mode = int.Parse(PlayerPrefs.GetString("mode"));
        int type = int.Parse(PlayerPrefs.GetString("type"));
        Level level = LevelManager.getLevel(1, 1, type);
        bool right = level.valid(level.numList[0], level.numList[1]);
        int point = ScoreRule.getBallPoint(0, 20);
        ScoreManaer.saveCurrentScore(mode, type, level.name, point);
        Console.WriteLine("question: numbers " + string.Join(" ", level.numList) + ", result " + level.result
            + ", first two valid " + right + ", points " + point);
        Level next = LevelManager.getNext(level, mode);
        Console.WriteLine("getNext: level " + next.name + ", question " + next.qindex + ", type " + next.type);

        menu.backGame();
        OpenMenu();
        menu.modefree();
        Load("modefree");
        menu.backGame();
        OpenMenu();
        menu.enterRankType();
        Print("enterRankType");
        menu.enterRank1();
        Toggle[] toggles = OpenRank("enterRank1");
        // Switching the toggle on calls its onValueChanged listeners at once, so Rows reads the
        // ScrollView text again to show what they left there.
        toggles[3].isOn = true;
        Console.WriteLine("divide toggle on: " + Rows());
        menu.enterRank2();
        OpenRank("enterRank2");

        menu.aboutGame();
        Print("aboutGame");
        menu.backGame();
        OpenMenu();
        Print("backGame");
        menu.modetest();
        Print("modetest");
        GameObject peng = Create<Peng>("Peng").gameObject;
        Console.WriteLine("Peng shown: " + (GameObject.Find("Peng") != null));
        peng.SendMessage("OnComplete");
        Console.WriteLine("Peng after OnComplete: " + (GameObject.Find("Peng") != null));
        Create<Logout>("Logout");
        // Find gives the first active object named Logout, so only one Logout gets the message
        // even if several exist.
        UnityPlayer.UnitySendMessage("Logout", "logoutSuccess", "");
        Print("sign-out on the platform");
    }

    private static T Create<T>(string name) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        T component = obj.AddComponent<T>();
        // Start runs before the caller can set any field, so this helper suits only components
        // whose Start needs nothing wired in.
        obj.SendMessage("Start");
        return component;
    }

    private static void OpenMenu()
    {
        menu = Create<StartService>("Menu");
        Create<Logout>("Logout");
    }

    private static void Print(string step)
    {
        Console.WriteLine(step + ": scene " + SceneManager.GetActiveScene().name + ", mode \""
            + PlayerPrefs.GetString("mode") + "\", type \"" + PlayerPrefs.GetString("type")
            + "\", signed in " + GameToSDK.isLogin);
    }

    private static void Load(string step)
    {
        Print(step);
        GameObject obj = new GameObject("Loading");
        Loading loading = obj.AddComponent<Loading>();
        loading.m_Slider = obj.AddComponent<Slider>();
        loading.m_Text = obj.AddComponent<Text>();
        obj.SendMessage("Start");
        // The text and the active scene are read after Start, so the output shows how far Loading
        // got and which scene it opened.
        Console.WriteLine("  loading " + loading.m_Text.text + ", then scene " + SceneManager.GetActiveScene().name);
    }

    private static Toggle[] OpenRank(string step)
    {
        Print(step);
        GameObject scrollView = new GameObject("ScrollView");
        scrollView.AddComponent<Rank>().m_Text = scrollView.AddComponent<Text>();
        GameObject group = new GameObject("SingleToggle");
        group.AddComponent<SingleToggle>();
        Toggle[] toggles = new Toggle[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject child = new GameObject("Toggle" + i);
            child.transform.SetParent(group.transform);
            toggles[i] = child.AddComponent<Toggle>();
        }

        // Rank's Start fills the rows before the toggle group starts: from the mode 3 table when
        // RankType is 2, otherwise from the type 1 table.
        scrollView.SendMessage("Start");
        group.SendMessage("Start");
        Console.WriteLine("  toggles shown " + group.activeSelf + ", rows: " + Rows());
        return toggles;
    }

    private static string Rows()
    {
        string text = GameObject.Find("ScrollView").GetComponent<Text>().text;
        // An empty table prints none; otherwise the last newline is cut and the rows are joined,
        // so 1  4  900 and 2  3  500 print as "1  4  900 | 2  3  500".
        return text.Length == 0 ? "none" : text.TrimEnd('\n').Replace("\n", " | ");
    }
}
