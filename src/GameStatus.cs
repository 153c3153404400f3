/*
 * A save record with one maximum level and one current level for each of the eight SudokuType
 * values, plus the last quit state. JsonUtility.FromJson passes IncludeFields to System.Text.Json,
 * which is why public fields are filled.
 */
using System;

/// <summary>
/// 存档数据类：字段名与存档json的键一一对应，由JsonUtility按名读入
/// </summary>
[Serializable]
public class GameStatus
{
    public int IsHavePlayed;

    public int MaxLevelOf4x4;
    public int MaxLevelOf6x6;
    public int MaxLevelOf8x8;
    public int MaxLevelOf9x9;
    public int MaxLevelOfDiagonal;
    public int MaxLevelOfJigsaw;
    public int MaxLevelOfKiller;
    public int MaxLevelOfMulti;

    public int CurSudokuLevel4x4;
    public int CurSudokuLevel6x6;
    public int CurSudokuLevel8x8;
    public int CurSudokuLevel9x9;
    public int CurSudokuLevelDiagonal;
    public int CurSudokuLevelJigsaw;
    public int CurSudokuLevelKiller;
    public int CurSudokuLevelMulti;

    public int QuitSaveType;
    public int QuitSaveLevel;
    public string QuitSaveTransformNoneArray;
}
