/*
 * Keeps local leaderboards in PlayerPrefs as JSON. saveCurrentScore parks one pending Score under
 * a single key, overwriting any earlier one, and saveHistoryScore later merges it into the board
 * for its mode and type. Boards are ScoreSort lists kept in descending order and capped at ten
 * entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScoreManaer : MonoBehaviour
{
    private static string scoreKey = "scoreKey";

    private static string currentKey = "currentKey";

    public static void saveCurrentScore(int mode, int type, int name, int score)
    {
        Score scoreModel = new Score(mode, type, name, score);
        string objStr = JsonUtility.ToJson(scoreModel);
        PlayerPrefs.SetString(currentKey, objStr);
    }

    /// <summary>
    /// Returns the 1-based rank, or 0 when nothing was pending, the score was 0 or less, or
    /// saveScore gave no rank; the pending key is removed in every case.
    /// </summary>
    public static int saveHistoryScore()
    {
        int rank = 0;
        string objStr = PlayerPrefs.GetString(currentKey);
        if (objStr != null && objStr.Length > 0)
        {
            Score score = JsonUtility.FromJson<Score>(objStr);
            if (score.score > 0)
            {
                rank = saveScore(score);
            }
        }

        PlayerPrefs.DeleteKey(currentKey);
        return rank;
    }

    public static void clearAll()
    {
        // Removes every PlayerPrefs key, including mode, type and RankType, not only scores.
        PlayerPrefs.DeleteAll();
    }

    private static int saveScore(Score score)
    {
        // Modes 1 and 2 keep one board per type, e.g. "scoreKey2_3"; mode 3 keeps the single board
        // "scoreKey3"; other modes use "scoreKey".
        string scoreKeyMode = scoreKey;
        if (score.mode == 1)
        {
            scoreKeyMode = scoreKey + score.mode + "_" + score.type;
        }
        else if (score.mode == 2)
        {
            scoreKeyMode = scoreKey + score.mode + "_" + score.type;
        }
        else if (score.mode == 3)
        {
            scoreKeyMode = scoreKey + score.mode;
        }

        int rank = 0;
        ScoreSort sortModel = getScoreSort(scoreKeyMode);
        if (sortModel != null && sortModel.scorelist != null && sortModel.scorelist.Count > 0)
        {
            int index = -1;
            for (int i = 0; i < sortModel.scorelist.Count; i++)
            {
                Score rankScore = sortModel.scorelist[i];
                // The new score goes before the first entry it equals or beats, so ties rank it
                // ahead; e.g. [900, 500] plus 500 becomes [900, 500 new, 500] at rank 2.
                if (score.score >= rankScore.score)
                {
                    index = i;
                    rank = (i + 1);
                    break;
                }
            }

            // An appended score keeps rank 0, and on a full board of ten it is trimmed straight
            // back off.
            if (index == -1)
            {
                sortModel.scorelist.Add(score);
            }
            else
            {
                sortModel.scorelist.Insert(index, score);
            }

            if (sortModel.scorelist.Count >= 11)
            {
                sortModel.scorelist.RemoveRange(10, (sortModel.scorelist.Count - 10));
            }

            string objStr = JsonUtility.ToJson(sortModel);
            PlayerPrefs.SetString(scoreKeyMode, objStr);
        }
        else
        {
            // The first entry on an empty or missing board also returns rank 0.
            sortModel = new ScoreSort();
            sortModel.scorelist = new List<Score>();
            sortModel.scorelist.Add(score);
            if (sortModel.scorelist.Count >= 11)
            {
                sortModel.scorelist.RemoveRange(10, (sortModel.scorelist.Count - 10));
            }

            string objStr = JsonUtility.ToJson(sortModel);
            PlayerPrefs.SetString(scoreKeyMode, objStr);
        }

        return rank;
    }

    public static ScoreSort getScoreSort()
    {
        string scoreKeyMode = scoreKey + 3;
        return getScoreSort(scoreKeyMode);
    }

    public static ScoreSort getScoreSelectSort(int type)
    {
        string scoreKeyMode = scoreKey + 2 + "_" + type;
        return getScoreSort(scoreKeyMode);
    }

    public static ScoreSort getScoreSort(string key)
    {
        ScoreSort model = null;
        string objStr = PlayerPrefs.GetString(key);
        // PlayerPrefs gives an empty string for a missing key, so an absent board comes back as
        // null.
        if (objStr != null && objStr.Length > 0)
        {
            model = JsonUtility.FromJson<ScoreSort>(objStr);
        }

        return model;
    }
}
