/*
 * Loads the scene named by Global.GetInstance().loadingName in the background while a slider and a
 * percentage text count up one step per frame, activating the scene only after the display reaches
 * 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
    public Slider m_Slider;
    public Text m_Text;

    void Start()
    {
        StartCoroutine(StartLoading());
    }

    IEnumerator StartLoading()
    {
        int displayProgress = 0;
        int toProgress = 0;
        AsyncOperation op = SceneManager.LoadSceneAsync(Global.GetInstance().loadingName);
        // With activation held back, Unity halts progress at 0.9 until allowSceneActivation is set
        // true, which is why the loop waits on 0.9 rather than 1.
        op.allowSceneActivation = false;

        while (op.progress < 0.9f)
        {
            toProgress = (int) (op.progress * 100);
            while (displayProgress < toProgress)
            {
                ++displayProgress;
                SetLoadingPercentage(displayProgress);
                yield return new WaitForEndOfFrame();
            }

            yield return new WaitForEndOfFrame();
        }

        // The last stretch from 90 to 100 is shown by counting, not by load progress.
        toProgress = 100;
        while (displayProgress < toProgress)
        {
            ++displayProgress;
            SetLoadingPercentage(displayProgress);
            yield return new WaitForEndOfFrame();
        }

        op.allowSceneActivation = true;
    }

    public void SetLoadingPercentage(int DisplayProgress)
    {
        // Nothing is drawn unless both slider and text are assigned.
        if (m_Slider != null && m_Text != null)
        {
            m_Slider.value = DisplayProgress;
            m_Text.text = DisplayProgress.ToString() + "%";
        }
    }
}
