using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Rank : MonoBehaviour
{
    public Text m_Text;

    /// <summary>
    /// RankType 2 opens on the mode 3 table, otherwise the addition table of the first toggle.
    /// </summary>
    void Start()
    {
        ScoreSort sortModel = null;
        if (PlayerPrefs.GetInt("RankType") == 2)
        {
            sortModel = ScoreManaer.getScoreSort();
        }
        else
        {
            sortModel = ScoreManaer.getScoreSelectSort(1);
        }

        if (sortModel != null && sortModel.scorelist != null)
        {
            initRank(sortModel.scorelist);
        }
        else
        {
            initRank(new List<Score>());
        }
    }

    /// <summary>
    /// One row a score, in the list's order: place, level and score.
    /// </summary>
    public void initRank(List<Score> list)
    {
        string rows = "";
        for (int i = 0; i < list.Count; i++)
        {
            rows += (i + 1) + "  " + list[i].checkPoint + "  " + list[i].score + "\n";
        }

        m_Text.text = rows;
    }
}
