/*
 * Checks the game's rules: how many numbers a level gets, where getNext and getFront lead, answer
 * checking for each operation, point formulas, and how scores are filed into ranked tables. Every
 * class inherits GameTest, which clears the static state before each test. Parallel runs are
 * turned off because all tests share that static state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The scripts share static state: each test starts from empty PlayerPrefs, a new scene and
/// nobody signed in.
/// </summary>
public class GameTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this constructor clears the shared statics
    /// before every test.
    /// </summary>
    public GameTest()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Start");
        GameToSDK.isLogin = false;
    }
}

public class RuleTests : GameTest
{
    [Fact]
    public void GetLevelGivesTheBandsCountWithAValidPairFirst()
    {
        // Each level name is paired with the count it should yield: level 1 gives 3 numbers, 2
        // gives 5, 4 gives 7 and 8 gives 9. Each case is repeated twenty times.
        int[] names = { 1, 2, 4, 8 };
        int[] counts = { 3, 5, 7, 9 };
        for (int type = 1; type <= 4; type++)
        {
            for (int i = 0; i < names.Length; i++)
            {
                for (int n = 0; n < 20; n++)
                {
                    Level level = LevelManager.getLevel(names[i], 1, type);
                    Assert.Equal(counts[i], level.numList.Count);
                    Assert.True(level.valid(level.numList[0], level.numList[1]));
                }
            }
        }
    }

    [Fact]
    public void GetNextAndGetFrontTurnTheOperationOnlyInMode3()
    {
        // In mode 1, question 3 of level 2 leads to question 4. In mode 2, question 5 leads to
        // question 1 of level 3. In both, the type stays the same.
        Level next = LevelManager.getNext(LevelManager.getLevel(2, 3, 2), 1);
        Assert.Equal(new[] { 2, 4, 2 }, new[] { next.name, next.qindex, next.type });
        next = LevelManager.getNext(LevelManager.getLevel(2, 5, 2), 2);
        Assert.Equal(new[] { 3, 1, 2 }, new[] { next.name, next.qindex, next.type });
        next = LevelManager.getNext(LevelManager.getLevel(2, 3, 2), 3);
        Assert.Equal(new[] { 2, 4, 2 }, new[] { next.name, next.qindex, next.type });

        // Indexed by type, with index 0 unused. After question 5 in mode 3, type 1 turns to 2, 2
        // to 3, 3 to 4 and 4 back to 1, and getFront returns to level 2 with the old type.
        int[] turned = { 0, 2, 3, 4, 1 };
        for (int type = 1; type <= 4; type++)
        {
            next = LevelManager.getNext(LevelManager.getLevel(2, 5, type), 3);
            Assert.Equal(new[] { 3, 1, turned[type] }, new[] { next.name, next.qindex, next.type });
            Level front = LevelManager.getFront(next, 3);
            Assert.Equal(new[] { 2, 1, type }, new[] { front.name, front.qindex, front.type });
        }

        // getFront goes back to question 1 of the level before, but from level 1 it stays at level
        // 1.
        Level first = LevelManager.getFront(LevelManager.getLevel(1, 4, 3), 3);
        Assert.Equal(new[] { 1, 1, 3 }, new[] { first.name, first.qindex, first.type });
        first = LevelManager.getFront(LevelManager.getLevel(3, 4, 3), 1);
        Assert.Equal(new[] { 2, 1, 3 }, new[] { first.name, first.qindex, first.type });
    }

    [Fact]
    public void ValidChecksTheAnswerForEachOperation()
    {
        // The result is 5 throughout. Subtraction and division accept either order, as 8 and 3 or
        // 20 and 4 show. A type above 4 is never valid.
        Level level = new Level();
        level.type = 2;
        level.result = 5;
        Assert.True(level.valid(8, 3));
        Assert.True(level.valid(3, 8));
        level.type = 1;
        Assert.True(level.valid(2, 3));
        Assert.False(level.valid(3, 3));
        level.type = 3;
        Assert.False(level.valid(2, 3));
        level.type = 4;
        Assert.True(level.valid(20, 4));
        Assert.True(level.valid(4, 20));
        Assert.False(level.valid(4, 22));
        level.type = 5;
        Assert.False(level.valid(2, 3));
    }

    /// <summary>
    /// The data fit 200 points a second for combos 0 to 4, rising by 200 every five combos; time 0
    /// still earns one second's rate. For example, combo 14 with time 2 gives 600 times 2, which is
    /// 1200.
    /// </summary>
    [Theory]
    [InlineData(0, 17, 3400)]
    [InlineData(4, 16, 3200)]
    [InlineData(4, 0, 200)]
    [InlineData(5, 17, 6800)]
    [InlineData(9, 1, 400)]
    [InlineData(10, 0, 600)]
    [InlineData(14, 2, 1200)]
    [InlineData(15, 17, 13600)]
    [InlineData(19, 0, 800)]
    [InlineData(20, 16, 16000)]
    [InlineData(25, 30, 17000)]
    public void GetBallPointFollowsComboAndTime(int combo, int time, int point)
    {
        Assert.Equal(point, ScoreRule.getBallPoint(combo, time));
    }

    [Fact]
    public void GetLevelPointGrowsFromLevel1()
    {
        // The cases fit 10000 a level plus 1000 for any level above 0: level 3 gives 31000.
        Assert.Equal(0, ScoreRule.getLevelPoint(0));
        Assert.Equal(11000, ScoreRule.getLevelPoint(1));
        Assert.Equal(31000, ScoreRule.getLevelPoint(3));
    }

    /// <summary>
    /// Saves the score as current, then files it into history and returns saveHistoryScore's
    /// result.
    /// </summary>
    private static int File(int mode, int type, int name, int score)
    {
        ScoreManaer.saveCurrentScore(mode, type, name, score);
        return ScoreManaer.saveHistoryScore();
    }

    [Fact]
    public void SaveHistoryScoreFilesByModeAndTypeInOrder()
    {
        // The list that results runs from highest to lowest score, with the later of two equal
        // scores first. A score of 0, and a second filing with nothing new saved, both give 0.
        // Mode 2 tables are kept by type and mode 3 has one table, so a mode 1 score leaves the
        // type 3 table at three rows.
        Assert.Equal(0, File(2, 3, 1, 500));
        Assert.Equal(1, File(2, 3, 2, 700));
        Assert.Equal(2, File(2, 3, 3, 500));
        Assert.Equal(0, File(2, 3, 4, 0));
        Assert.Equal(0, ScoreManaer.saveHistoryScore());
        List<Score> list = ScoreManaer.getScoreSelectSort(3).scorelist;
        Assert.Equal(new[] { 2, 3, 1 }, list.ConvertAll(score => score.checkPoint));
        Assert.Null(ScoreManaer.getScoreSelectSort(1));
        Assert.Null(ScoreManaer.getScoreSort());

        File(3, 2, 5, 900);
        Assert.Equal(5, ScoreManaer.getScoreSort().scorelist[0].checkPoint);
        File(1, 3, 6, 900);
        Assert.Equal(3, ScoreManaer.getScoreSelectSort(3).scorelist.Count);
    }

    [Fact]
    public void SaveHistoryScoreKeepsTheTopTen()
    {
        // Level i scores i times 100, so eleven filings hold 100 to 1100. After them, only ten
        // remain, with level 2's 200 at the bottom. A score of 50 is turned away and gives 0.
        for (int i = 1; i <= 11; i++)
        {
            File(3, 1, i, i * 100);
        }

        Assert.Equal(0, File(3, 1, 12, 50));
        List<Score> list = ScoreManaer.getScoreSort().scorelist;
        Assert.Equal(10, list.Count);
        Assert.Equal(11, list[0].checkPoint);
        Assert.Equal(2, list[9].checkPoint);
    }
}
