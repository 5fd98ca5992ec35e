using UnityEngine;

/// <summary>
/// Serializable so that JsonUtility can store it in PlayerPrefs; the fields must stay public for
/// that. checkPoint holds the level number passed as name.
/// </summary>
[System.Serializable]
public class Score
{
    /// <summary>
    ///  模式
    /// </summary>
    public int mode;

    /// <summary>
    /// 类型
    /// </summary>
    public int type;

    /// <summary>
    /// 关
    /// </summary>
    public int checkPoint;

    /// <summary>
    /// 分
    /// </summary>
    public int score;

    public Score(int mode, int type, int checkPoint, int score)
    {
        this.mode = mode;
        this.type = type;
        this.checkPoint = checkPoint;
        this.score = score;
    }
}
