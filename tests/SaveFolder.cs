using System;
using System.IO;
using Xunit;

// Game state is static (GameDateManager, the singletons): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Points PERSISTENT_DATA_PATH at a new empty folder, with the save data at its defaults.
/// </summary>
public class SaveFolder : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "sudoku-test-" + Guid.NewGuid().ToString("N"));

    protected string saveFile
    {
        get
        {
            return Path.Combine(folder, "SudokuSaveData.txt");
        }
    }

    public SaveFolder()
    {
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        GameDateManager.IsHavePlayed = 0;
        GameDateManager.QuitSaveTransformNoneArray = string.Empty;
        GameDateManager.ResetData();
        File.Delete(saveFile);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", null);
        Directory.Delete(folder, true);
    }
}
