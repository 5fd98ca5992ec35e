/*
 * Receives logout and login-state messages as string callbacks and passes the state to GameToSDK,
 * returning to the Start scene on logout.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Logout : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void logoutSuccess(string str)
    {
        Scene scene = SceneManager.GetActiveScene();
        if (!"Start".Equals(scene.name))
        {
            SceneManager.LoadScene("Start");
        }

        GameToSDK.getInstance().setLoginState("false");
    }

    /// <summary>
    /// Only the exact strings "true" and "false" are forwarded; anything else is ignored.
    /// </summary>
    public void loginState(string str)
    {
        if ("false".Equals(str) || "true".Equals(str))
        {
            GameToSDK.getInstance().setLoginState(str);
        }
    }
}
