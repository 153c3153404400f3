/*
 * Checks how the game's save data is written, loaded and reset on disk. The SaveFolder base gives
 * each test a new temporary folder, resets the static GameDateManager values to their defaults and
 * deletes the save file, so every test starts without one. The tests cover four cases: no file, a
 * round trip through the file, ResetData writing at once, and an empty file.
 */
using System.IO;
using Xunit;

public class SaveDataTests : SaveFolder
{
    [Fact]
    public void LoadSaveData_WithNoFile_WritesTheDefaultsAndReadsThemBack()
    {
        GameDateManager.LoadSaveData();

        // Reading the raw JSON shows that loading with no file also creates the file.
        Assert.Contains("\"MaxLevelOf6x6\":25,", File.ReadAllText(saveFile));
        Assert.Equal(25, GameDateManager.MaxLevelOf6x6);
        Assert.Equal(1, GameDateManager.CurSudokuLevelKiller);
        Assert.Equal(string.Empty, GameDateManager.QuitSaveTransformNoneArray);
    }

    [Fact]
    public void SavedValues_ComeBackOnLoad()
    {
        GameDateManager.CurSudokuLevelKiller = 7;
        GameDateManager.MaxLevelOfMulti = 60;
        GameDateManager.QuitSaveTransformNoneArray = "3,5";
        GameDateManager.SaveDataWithFile();
        // Changing the values in memory after saving means the assertions below can pass only if
        // LoadSaveData reads them back from the file.
        GameDateManager.CurSudokuLevelKiller = 2;
        GameDateManager.MaxLevelOfMulti = 50;
        GameDateManager.QuitSaveTransformNoneArray = string.Empty;

        GameDateManager.LoadSaveData();

        Assert.Equal(7, GameDateManager.CurSudokuLevelKiller);
        Assert.Equal(60, GameDateManager.MaxLevelOfMulti);
        Assert.Equal("3,5", GameDateManager.QuitSaveTransformNoneArray);
    }

    [Fact]
    public void ResetData_PutsLevelsAndMaximaBack_AndWritesTheFileAtOnce()
    {
        GameDateManager.CurSudokuLevel6x6 = 9;
        GameDateManager.CurSudokuLevelMulti = 9;
        GameDateManager.MaxLevelOf9x9 = 99;

        GameDateManager.ResetData();

        Assert.Equal(1, GameDateManager.CurSudokuLevel6x6);
        Assert.Equal(1, GameDateManager.CurSudokuLevelMulti);
        Assert.Equal(20, GameDateManager.MaxLevelOf9x9);
        // Reading the file directly, with no save call in between, shows that ResetData itself
        // wrote the file.
        GameStatus saved = LoadJson.LoadJsonFromFile();
        Assert.Equal(1, saved.CurSudokuLevel6x6);
        Assert.Equal(20, saved.MaxLevelOf9x9);
    }

    [Fact]
    public void EmptySaveFile_LeavesTheDefaultsInForce()
    {
        // An empty file is a separate case from a missing file, which the first test covers.
        File.WriteAllText(saveFile, string.Empty);

        GameDateManager.LoadSaveData();

        Assert.Equal(4, GameDateManager.MaxLevelOf4x4);
        Assert.Equal(1, GameDateManager.CurSudokuLevel9x9);
    }
}
