/*
 * Builds levels from a level number, a question index and an operation type, and moves between
 * them. getLevel sets difficulty from the level number, draws a target and a solving pair, then
 * pads numList with random numbers. getFront and getNext work out the neighbouring level's
 * arguments and call getLevel to build that level fresh. In mode 3 the operation type rotates as
 * levels advance or go back, while other modes keep it fixed.
 */
using UnityEngine;

public class LevelManager
{
    public static Level getLevel(int name, int qindex, int type)
    {
        Level level = new Level();
        level.name = name;
        level.qcount = 5;
        level.time = 25;
        level.type = type;
        level.qindex = qindex;
        // Points grow by 10 per level up to 100 at level 10, then stay at 200.
        if (level.name <= 10)
        {
            level.point = 10 * level.name;
        }
        else
        {
            level.point = 200;
        }

        // Within each type, rmax rises in bands for levels 1–3, 4–6, 7–10 and then 11 and up;
        // level numbers below 1 match no band and leave rmax at 0.
        if (type == 1)
        {
            level.rmin = 2;
            if (name <= 10)
            {
                if (name >= 1 && name <= 3)
                {
                    level.rmax = 10;
                }
                else if (name >= 4 && name <= 6)
                {
                    level.rmax = 20;
                }
                else if (name >= 7 && name <= 10)
                {
                    level.rmax = 30;
                }
            }
            else
            {
                level.rmax = 50;
            }

            level.pmin = 1;
            level.pmax = level.rmax;
        }
        else if (type == 2)
        {
            level.rmin = 1;
            if (name <= 10)
            {
                if (name >= 1 && name <= 3)
                {
                    level.rmax = 10;
                }
                else if (name >= 4 && name <= 6)
                {
                    level.rmax = 20;
                }
                else if (name >= 7 && name <= 10)
                {
                    level.rmax = 30;
                }
            }
            else
            {
                level.rmax = 50;
            }

            level.pmin = 1;
            // Subtraction operands reach up to twice rmax, so range1 + result (range1 ≤ result ≤
            // rmax) always fits that span.
            level.pmax = level.rmax * 2;
        }
        else if (type == 3)
        {
            level.rmin = 1;
            if (name <= 10)
            {
                if (name >= 1 && name <= 3)
                {
                    level.rmax = 5;
                }
                else if (name >= 4 && name <= 6)
                {
                    level.rmax = 8;
                }
                else if (name >= 7 && name <= 10)
                {
                    level.rmax = 10;
                }
            }
            else
            {
                level.rmax = 15;
            }

            level.pmin = 1;
            level.pmax = level.rmax;
        }
        else if (type == 4)
        {
            level.rmin = 1;
            if (name <= 10)
            {
                if (name >= 1 && name <= 3)
                {
                    level.rmax = 5;
                }
                else if (name >= 4 && name <= 6)
                {
                    level.rmax = 8;
                }
                else if (name >= 7 && name <= 10)
                {
                    level.rmax = 10;
                }
            }
            else
            {
                level.rmax = 15;
            }

            level.pmin = 1;
            level.pmax = level.rmax;
        }

        // count is the total size of numList: two solving numbers plus count-2 fillers; level
        // numbers below 1 leave it at 0.
        if (name == 1)
        {
            level.count = 3;
        }
        else if (name == 2 || name == 3)
        {
            level.count = 5;
        }
        else if (name >= 4 && name <= 7)
        {
            level.count = 7;
        }
        else if (name >= 8)
        {
            level.count = 9;
        }

        // Unity's int Random.Range excludes its maximum, hence the +1 on each upper bound.
        if (level.type == 1)
        {
            level.result = Random.Range(level.rmin, level.rmax + 1);
            // range1 lies in 1..result-1, so range2 is at least 1; e.g. result 7 and range1 3 give
            // range2 4.
            int range1 = Random.Range(1, level.result);
            int range2 = level.result - range1;
            level.numList.Add(range1);
            level.numList.Add(range2);
        }
        else if (level.type == 2)
        {
            level.result = Random.Range(level.rmin, level.rmax + 1);
            int range1 = Random.Range(level.pmin, level.pmax + 1);
            int range2 = 0;
            // Either branch makes the two numbers differ by exactly result, which valid accepts in
            // either order; e.g. result 4 with range1 15 gives 11, and with range1 3 gives 7.
            if (range1 - level.result > 0)
            {
                range2 = range1 - level.result;
            }
            else
            {
                range2 = range1 + level.result;
            }

            level.numList.Add(range1);
            level.numList.Add(range2);
        }
        else if (level.type == 3)
        {
            int range1 = Random.Range(level.pmin, level.pmax + 1);
            int range2 = Random.Range(level.pmin, level.pmax + 1);
            level.result = range1 * range2;
            level.numList.Add(range1);
            level.numList.Add(range2);
        }
        else if (level.type == 4)
        {
            // The pair is stored as divisor and product, with range1 as the quotient; e.g. draws
            // of 3 and 4 store 4 and 12 with result 3.
            int range1 = Random.Range(level.rmin, level.rmax + 1);
            int range2 = Random.Range(level.rmin, level.rmax + 1);
            int range3 = range1 * range2;
            level.result = range1;
            level.numList.Add(range2);
            level.numList.Add(range3);
        }

        // Fillers come from pmin..pmax and may themselves happen to form a valid pair.
        for (int i = 0; i < level.count - 2; i++)
        {
            int range = Random.Range(level.pmin, level.pmax + 1);
            level.numList.Add(range);
        }

        return level;
    }

    /// <summary>
    /// At level 1 the same level restarts at question 1; otherwise the previous level starts at
    /// question 1, with mode 3 stepping the type back 1→4, 2→1, 3→2, 4→3, the reverse of getNext.
    /// </summary>
    public static Level getFront(Level level, int mode)
    {
        Level front = null;
        if (level.name == 1)
        {
            front = getLevel(level.name, 1, level.type);
        }
        else
        {
            int type = level.type;
            if (mode == 3)
            {
                if (type == 1)
                {
                    type = 4;
                }
                else if (type == 2)
                {
                    type = 1;
                }
                else if (type == 3)
                {
                    type = 2;
                }
                else if (type == 4)
                {
                    type = 3;
                }
            }

            front = getLevel(level.name - 1, 1, type);
        }

        return front;
    }

    /// <summary>
    /// Question index 5 ends a level, matching qcount; e.g. in mode 3, level 3 type 4 question 5
    /// gives level 4 type 1 question 1, while question 2 gives question 3 of the same level and
    /// type.
    /// </summary>
    public static Level getNext(Level level, int mode)
    {
        Level next = null;
        if (mode == 1 || mode == 2)
        {
            if (level.qindex == 5)
            {
                next = getLevel(level.name + 1, 1, level.type);
            }
            else
            {
                next = getLevel(level.name, level.qindex + 1, level.type);
            }
        }
        else
        {
            int type = level.type;
            if (level.qindex == 5)
            {
                if (type == 1)
                {
                    type = 2;
                }
                else if (type == 2)
                {
                    type = 3;
                }
                else if (type == 3)
                {
                    type = 4;
                }
                else if (type == 4)
                {
                    type = 1;
                }

                next = getLevel(level.name + 1, 1, type);
            }
            else
            {
                next = getLevel(level.name, level.qindex + 1, type);
            }
        }

        return next;
    }
}
