/*
 * Holds one puzzle's settings and generated numbers, and checks whether a chosen pair of numbers
 * produces the target result for the level's operation type.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level
{
    public int name;

    public int count;

    public int qcount;

    public int rmin;

    public int rmax;

    public int type;

    public int pmin;

    public int pmax;

    public int time;

    public List<int> numList;

    public int qindex;

    public int result;

    public int point;

    public Level()
    {
        numList = new List<int>();
    }

    /// <summary>
    /// Type 1 adds, type 2 subtracts in either order, type 3 multiplies and type 4 divides in
    /// either order; any other type returns false.
    /// </summary>
    public bool valid(int num1, int num2)
    {
        bool result = false;
        if (type == 1)
        {
            if (this.result == num1 + num2)
            {
                result = true;
            }
        }
        else if (type == 2)
        {
            if (this.result == num1 - num2)
            {
                result = true;
            }
            else if (this.result == (num2 - num1))
            {
                result = true;
            }
        }
        else if (type == 3)
        {
            if (this.result == num1 * num2)
            {
                result = true;
            }
        }
        else if (type == 4)
        {
            // Division is checked as multiplication, so no remainder or divide-by-zero can arise;
            // for result 3, the pair 12 and 4 passes since 3*4 == 12.
            if (this.result * num2 == num1)
            {
                result = true;
            }
            else if (this.result * num1 == num2)
            {
                result = true;
            }
        }

        return result;
    }
}
