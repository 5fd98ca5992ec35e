/*
 * Wraps the leaderboard list so JsonUtility, which needs an object at the top level, can serialize
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ScoreSort
{
    public List<Score> scorelist;
}
