/*
 * Reads SudokuSaveData.txt under Application.persistentDataPath and parses it into a GameStatus
 * with JsonUtility. If the file does not exist yet, it is first written from the current
 * GameDateManager values, so a first run reads back those values. A zero-length file yields null,
 * which GameDateManager.LoadSaveData takes as nothing to load.
 */
using UnityEngine;
using System.IO;

public class LoadJson : MonoBehaviour
{
    /// <summary>
    /// 从文件中加载游戏数据
    /// </summary>
    /// <returns></returns>
    public static GameStatus LoadJsonFromFile()
    {
        // The path must match the one in SaveWriteData.WriteData so that saving and loading use
        // the same file.
        string filePath = Application.persistentDataPath + "/SudokuSaveData.txt";
        string strData = string.Empty;
        if (!File.Exists(filePath))
        {
            StreamWriter sw = File.CreateText(filePath);
            // Uses the same keys and layout as SaveWriteData; only the quit string value is
            // wrapped in quotes.
            string tempString = "{\"IsHavePlayed\":" + GameDateManager.IsHavePlayed + "," +
            "\"MaxLevelOf4x4\":" + GameDateManager.MaxLevelOf4x4 + "," +
            "\"MaxLevelOf6x6\":" + GameDateManager.MaxLevelOf6x6 + "," +
            "\"MaxLevelOf8x8\":" + GameDateManager.MaxLevelOf8x8 + "," +
            "\"MaxLevelOf9x9\":" + GameDateManager.MaxLevelOf9x9 + "," +
            "\"MaxLevelOfDiagonal\":" + GameDateManager.MaxLevelOfDiagonal + "," +
            "\"MaxLevelOfJigsaw\":" + GameDateManager.MaxLevelOfJigsaw + "," +
            "\"MaxLevelOfKiller\":" + GameDateManager.MaxLevelOfKiller + "," +
            "\"MaxLevelOfMulti\":" + GameDateManager.MaxLevelOfMulti + "," +

            "\"CurSudokuLevel4x4\":" + GameDateManager.CurSudokuLevel4x4 + "," +
            "\"CurSudokuLevel6x6\":" + GameDateManager.CurSudokuLevel6x6 + "," +
            "\"CurSudokuLevel8x8\":" + GameDateManager.CurSudokuLevel8x8 + "," +
            "\"CurSudokuLevel9x9\":" + GameDateManager.CurSudokuLevel9x9 + "," +
            "\"CurSudokuLevelDiagonal\":" + GameDateManager.CurSudokuLevelDiagonal + "," +
            "\"CurSudokuLevelJigsaw\":" + GameDateManager.CurSudokuLevelJigsaw + "," +
            "\"CurSudokuLevelKiller\":" + GameDateManager.CurSudokuLevelKiller + "," +
            "\"CurSudokuLevelMulti\":" + GameDateManager.CurSudokuLevelMulti + "," +

            "\"QuitSaveType\":" + GameDateManager.QuitSaveType + "," +
            "\"QuitSaveLevel\":" + GameDateManager.QuitSaveLevel + "," +
            "\"QuitSaveTransformNoneArray\":" + "\"" + GameDateManager.QuitSaveTransformNoneArray + "\"}";
            //把创建好的数据写进文本里
            sw.Write(tempString);
            sw.Close();
        }
        //从本地文本里读取数据
        strData = File.ReadAllText(filePath);
        //数据长度大于0的时候去读数据
        if (strData.Length > 0)
        {
            // Only a zero-length file reaches the null branch below; a file holding just
            // whitespace still goes to the parser, and JsonUtility matches keys to GameStatus
            // members by name.
            GameStatus gameStatus = JsonUtility.FromJson<GameStatus>(strData);
            return gameStatus;
        }
        else
        {
            return null;
        }
    }
}
