/*
 * Writes every GameDateManager save field to SudokuSaveData.txt under
 * Application.persistentDataPath as one JSON object built by string concatenation. LoadJson reads
 * the same file back with JsonUtility, so these keys must keep matching the member names of
 * GameStatus.
 */
using UnityEngine;
using System.IO;

public class SaveWriteData
{
    //把数据保存到文件
    public static void WriteData()
    {
        //1.获取保存位置
        string filePath = Application.persistentDataPath + "/SudokuSaveData.txt";
        // File.CreateText creates the file or truncates an existing one, so each call replaces the
        // whole save instead of appending.
        StreamWriter sw = File.CreateText(filePath);
        // Each int goes in through its default string form; for example, a MaxLevelOf6x6 of 25
        // becomes "MaxLevelOf6x6":25, and only the quit string is put between quotes.
        string strWriteJson = "{\"IsHavePlayed\":" + GameDateManager.IsHavePlayed + "," +
        "\"MaxLevelOf4x4\":" + GameDateManager.MaxLevelOf4x4 + "," +
        "\"MaxLevelOf6x6\":" + GameDateManager.MaxLevelOf6x6 +"," +
        "\"MaxLevelOf8x8\":" + GameDateManager.MaxLevelOf8x8 +"," +
        "\"MaxLevelOf9x9\":" + GameDateManager.MaxLevelOf9x9 +"," +
        "\"MaxLevelOfDiagonal\":" + GameDateManager.MaxLevelOfDiagonal +"," +
        "\"MaxLevelOfJigsaw\":" + GameDateManager.MaxLevelOfJigsaw +"," +
        "\"MaxLevelOfKiller\":" + GameDateManager.MaxLevelOfKiller +"," +
        "\"MaxLevelOfMulti\":" + GameDateManager.MaxLevelOfMulti +"," +

        "\"CurSudokuLevel4x4\":" + GameDateManager.CurSudokuLevel4x4 +"," +
        "\"CurSudokuLevel6x6\":" + GameDateManager.CurSudokuLevel6x6 +"," +
        "\"CurSudokuLevel8x8\":" + GameDateManager.CurSudokuLevel8x8 +"," +
        "\"CurSudokuLevel9x9\":" + GameDateManager.CurSudokuLevel9x9 +"," +
        "\"CurSudokuLevelDiagonal\":" + GameDateManager.CurSudokuLevelDiagonal +"," +
        "\"CurSudokuLevelJigsaw\":" + GameDateManager.CurSudokuLevelJigsaw +"," +
        "\"CurSudokuLevelKiller\":" + GameDateManager.CurSudokuLevelKiller +"," +
        "\"CurSudokuLevelMulti\":" + GameDateManager.CurSudokuLevelMulti +"," +

        "\"QuitSaveType\":" + GameDateManager.QuitSaveType +"," +
        "\"QuitSaveLevel\":" + GameDateManager.QuitSaveLevel +"," +
        "\"QuitSaveTransformNoneArray\":" + "\"" + GameDateManager.QuitSaveTransformNoneArray +"\"}";
        // Close flushes the text to disk, so the data is not in the file until it runs.
        sw.Write(strWriteJson);
        sw.Close();
    }
}
