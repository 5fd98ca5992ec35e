using UnityEngine;

/// <summary>
/// The game's bridge to the platform's sign-in SDK. The SDK answers through UnitySendMessage to
/// the GameObject "Logout", whose script passes the state on to setLoginState.
/// </summary>
public class GameToSDK
{
    public static bool isLogin;

    private static GameToSDK instance;

    public static GameToSDK getInstance()
    {
        if (instance == null)
        {
            instance = new GameToSDK();
        }

        return instance;
    }

    public void login()
    {
        AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("login");
    }

    public void setLoginState(string state)
    {
        isLogin = "true".Equals(state);
    }
}
