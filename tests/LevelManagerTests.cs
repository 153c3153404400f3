/*
 * Checks how LevelManager moves the current level and type through GameDateManager's stored
 * levels. xUnit builds a new instance, and so a new LevelManager, for each test.
 */
using UnityEngine;
using Xunit;

public class LevelManagerTests : SaveFolder
{
    private readonly LevelManager levelManager = new GameObject().AddComponent<LevelManager>();

    [Fact]
    public void LastLevel_SelectLevel_ResetLevel_MoveTheLevelOfTheCurrentType()
    {
        levelManager.curType = SudokuType.Sudoku4X4;
        levelManager.LastLevel();
        // One LastLevel step from the starting level lands on level 2.
        Assert.Equal(2, GameDateManager.CurSudokuLevel4x4);

        levelManager.SelectLevel(2);
        Assert.Equal(2, GameDateManager.CurSudokuLevel4x4);
        levelManager.SelectLevel(GameDateManager.MaxLevelOf4x4);
        levelManager.LastLevel();
        // At the maximum level, LastLevel stays where it is.
        Assert.Equal(GameDateManager.MaxLevelOf4x4, GameDateManager.CurSudokuLevel4x4);

        levelManager.ResetLevel();
        Assert.Equal(1, GameDateManager.CurSudokuLevel4x4);
        // ResetLevel returns every type to level one, not only the current type.
        Assert.Equal(1, GameDateManager.CurSudokuLevel9x9);
    }

    [Fact]
    public void SelectType_And_LastType_MoveTheCurrentType()
    {
        levelManager.SelectType(SudokuType.SudokuKiller);
        Assert.Equal(SudokuType.SudokuKiller, levelManager.curType);

        levelManager.LastType();
        // LastType steps forward in enum order and wraps from SudokuMulti, the last value, to
        // Sudoku4X4.
        Assert.Equal(SudokuType.SudokuMulti, levelManager.curType);
        levelManager.LastType();
        Assert.Equal(SudokuType.Sudoku4X4, levelManager.curType);
    }
}
