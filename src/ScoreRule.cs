/*
 * Computes score values: a cumulative target for each level and a per-answer score from combo
 * count and remaining time.
 */
using UnityEngine;

public class ScoreRule
{
    private static int initLevelPoint = 11000;

    /// <summary>
    /// 闯关累计分规则
    /// </summary>
    public static int getLevelPoint(int name)
    {
        int levelPoint = 0;
        // Level 1 needs 11000 and each later level adds 10000, so level 3 gives 31000; levels
        // below 1 give 0.
        if (name >= 1)
        {
            levelPoint = initLevelPoint + ((name - 1) * 10000);
        }

        return levelPoint;
    }

    /// <summary>
    /// 单题得分规则
    /// </summary>
    /// <param name="combo">连击数</param>
    /// <param name="time">剩余时间</param>
    public static int getBallPoint(int combo, int time)
    {
        int result = 0;
        // Combo bands of up to 4, 5–9, 10–14, 15–19 and 20 or more pay 200, 400, 600, 800 and 1000
        // per remaining second; time counts at most 17, and time 0 or less still pays one step.
        // E.g. combo 7 with 10 seconds gives 4000, and with 20 seconds 6800.
        if (combo <= 4)
        {
            if (time >= 17)
            {
                result = 3400;
            }
            else if (time > 0)
            {
                result = time * 200;
            }
            else
            {
                result = 200;
            }
        }
        else if (combo >= 5 && combo <= 9)
        {
            if (time >= 17)
            {
                result = 6800;
            }
            else if (time > 0)
            {
                result = time * 400;
            }
            else
            {
                result = 400;
            }
        }
        else if (combo >= 10 && combo <= 14)
        {
            if (time >= 17)
            {
                result = 10200;
            }
            else if (time > 0)
            {
                result = time * 600;
            }
            else
            {
                result = 600;
            }
        }
        else if (combo >= 15 && combo <= 19)
        {
            if (time >= 17)
            {
                result = 13600;
            }
            else if (time > 0)
            {
                result = time * 800;
            }
            else
            {
                result = 800;
            }
        }
        else if (combo >= 20)
        {
            if (time >= 17)
            {
                result = 17000;
            }
            else if (time > 0)
            {
                result = time * 1000;
            }
            else
            {
                result = 1000;
            }
        }

        return result;
    }
}
