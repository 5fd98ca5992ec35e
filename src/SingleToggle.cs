/*
 * Shows the per-operation leaderboard when RankType is 1 and hides itself when it is 2, leaving
 * its state as-is otherwise. Its first four child toggles select operation types 1 to 4, and
 * turning one on loads the mode 2 board for that type into the Rank component on the ScrollView
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SingleToggle : MonoBehaviour
{
    private List<Score> list;
    private Rank rank;

    void Start()
    {
        int type = PlayerPrefs.GetInt("RankType");
        if (type == 1)
        {
            this.gameObject.SetActive(true);
        }
        else if (type == 2)
        {
            this.gameObject.SetActive(false);
        }

        rank = GameObject.Find("ScrollView").GetComponent<Rank>();
        // Child order fixes the mapping: child 0 is type 1 through child 3 as type 4.
        Toggle toggle1 = transform.GetChild(0).gameObject.GetComponent<Toggle>();
        toggle1.onValueChanged.AddListener((isOn) => { OnPlusChangeListener(isOn); });
        Toggle toggle2 = transform.GetChild(1).gameObject.GetComponent<Toggle>();
        toggle2.onValueChanged.AddListener((isOn) => { OnMinusChangeListener(isOn); });
        Toggle toggle3 = transform.GetChild(2).gameObject.GetComponent<Toggle>();
        toggle3.onValueChanged.AddListener((isOn) => { OnMultiplyChangeListener(isOn); });
        Toggle toggle4 = transform.GetChild(3).gameObject.GetComponent<Toggle>();
        toggle4.onValueChanged.AddListener((isOn) => { OnDivideChangeListener(isOn); });
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnPlusChangeListener(bool isOn)
    {
        refresh(isOn, 1);
    }

    public void OnMinusChangeListener(bool isOn)
    {
        refresh(isOn, 2);
    }

    public void OnMultiplyChangeListener(bool isOn)
    {
        refresh(isOn, 3);
    }

    public void OnDivideChangeListener(bool isOn)
    {
        refresh(isOn, 4);
    }

    private void refresh(bool isOn, int type)
    {
        // Turning a toggle off is ignored; only the toggle being turned on reloads the list.
        if (isOn)
        {
            ScoreSort sortModel = ScoreManaer.getScoreSelectSort(type);
            if (sortModel != null && sortModel.scorelist != null)
            {
                list = sortModel.scorelist;
            }
            else
            {
                // An empty list is passed when no board is stored, so initRank always gets a
                // non-null list.
                list = new List<Score>();
            }

            rank.initRank(list);
        }
    }
}
