/*
 * Holds the sudoku save state in static fields: whether the game has been played, each sudoku
 * type's highest level and current level, and the type, level and string kept at the last quit.
 * LoadSaveData fills these fields from the object that LoadJson.LoadJsonFromFile parses from the
 * save file. SaveDataWithFile hands off to SaveWriteData.WriteData, which reads every field back
 * through the public properties and writes them out. CurSudokuLevel and MaxLevelOf map a
 * SudokuType to its field, so callers such as LevelManager can work on one type without naming its
 * field. ResetData restores the level fields to their starting values and saves at once; since all
 * state is static, every caller shares one copy.
 */
using UnityEngine;

/// <summary>
/// 游戏数据类
/// </summary>
public class  GameDateManager {
    // 声明一个静态 且私有的 单例对象
    private static GameDateManager instance;

    // 对外暴露一个静态的 公开的方法或者属性，来获取单例对象
    public static GameDateManager Instance
    {
        get
        {
            return instance;
        }
    }

    // 将要保存的数据访问方式设置成属性或方法
    /// <summary>
    /// 选择序列化存储数据
    /// </summary>
    private bool saveWithJson;

    //存档数据类，这个存档类方便往json文件中存储数据
    private static GameStatus gameStatus;

    //存档属性
    /// <summary>
    /// 是否已经玩过数独
    /// </summary>
    /// <value></value>
    private static int mIsHavePlayed;
    /// <summary>
    /// Stored as an int, not a bool; it goes to and from the save file like the other fields, and
    /// ResetData leaves it unchanged.
    /// </summary>
    public static int IsHavePlayed { get => mIsHavePlayed; set => mIsHavePlayed = value; }

    /// <summary>
    /// 四宫格的最大关卡数目
    /// </summary>
    private static int mMaxLevelOf4x4 = 4;
    /// <summary>
    /// 四宫格的最大关卡数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOf4x4 { get => mMaxLevelOf4x4; set => mMaxLevelOf4x4 = value; }

    /// <summary>
    /// 六宫格的最大关卡数目
    /// </summary>
    private static int mMaxLevelOf6x6 = 25;
    /// <summary>
    /// 六宫格的最大关卡数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOf6x6 { get => mMaxLevelOf6x6; set => mMaxLevelOf6x6 = value; }

    /// <summary>
    /// 八宫格的最大关卡数目
    /// </summary>
    private static int mMaxLevelOf8x8 = 35;
    /// <summary>
    /// 八宫格的最大关卡数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOf8x8 { get => mMaxLevelOf8x8; set => mMaxLevelOf8x8 = value; }

    /// <summary>
    /// 九宫格中最大关卡数目
    /// </summary>
    private static int mMaxLevelOf9x9 = 20;
    /// <summary>
    /// 九宫格中最大关卡数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOf9x9 { get => mMaxLevelOf9x9; set => mMaxLevelOf9x9 = value; }

    /// <summary>
    /// 斜线数独的最大数目
    /// </summary>
    private static int mMaxLevelOfDiagonal = 20;
    /// <summary>
    /// 斜线数独的最大数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOfDiagonal { get => mMaxLevelOfDiagonal; set => mMaxLevelOfDiagonal = value; }

    /// <summary>
    /// 拼图数独的最大关卡数目
    /// </summary>
    private static int mMaxLevelOfJigsaw = 20;
    /// <summary>
    /// 拼图数独的最大关卡数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOfJigsaw { get => mMaxLevelOfJigsaw; set => mMaxLevelOfJigsaw = value; }

    /// <summary>
    /// 杀手数独的最大关卡数目
    /// </summary>
    private static int mMaxLevelOfKiller = 20;
    /// <summary>
    /// 杀手数独的最大关卡数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOfKiller { get => mMaxLevelOfKiller; set => mMaxLevelOfKiller = value; }

    /// <summary>
    /// 杂交数独的最大数目
    /// </summary>
    private static int mMaxLevelOfMulti = 50;
    /// <summary>
    /// 杂交数独的最大数目
    /// </summary>
    /// <value></value>
    public static int MaxLevelOfMulti { get => mMaxLevelOfMulti; set => mMaxLevelOfMulti = value; }

    /// <summary>
    /// 当前四宫格级别
    /// </summary>
    private static int mCurSudokuLevel4x4 = 1;
    /// <summary>
    /// 当前四宫格级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevel4x4 { get => mCurSudokuLevel4x4; set => mCurSudokuLevel4x4 = value; }

    /// <summary>
    /// 当前六宫格级别
    /// </summary>
    private static int mCurSudokuLevel6x6 = 1;
    /// <summary>
    /// 当前六宫格级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevel6x6 { get => mCurSudokuLevel6x6; set => mCurSudokuLevel6x6 = value; }

    /// <summary>
    /// 当前八宫格级别
    /// </summary>
    private static int mCurSudokuLevel8x8 = 1;
    /// <summary>
    /// 当前八宫格级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevel8x8 { get => mCurSudokuLevel8x8; set => mCurSudokuLevel8x8 = value; }

    /// <summary>
    /// 当前九宫格级别
    /// </summary>
    private static int mCurSudokuLevel9x9 = 1;
    /// <summary>
    /// 当前九宫格级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevel9x9 { get => mCurSudokuLevel9x9; set => mCurSudokuLevel9x9 = value; }

    /// <summary>
    /// 当前斜线数独级别
    /// </summary>
    private static int mCurSudokuLevelDiagonal = 1;
    /// <summary>
    /// 当前斜线数独级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevelDiagonal { get => mCurSudokuLevelDiagonal; set => mCurSudokuLevelDiagonal = value; }

    /// <summary>
    /// 当前拼图数独级别
    /// </summary>
    private static int mCurSudokuLevelJigsaw = 1;
    /// <summary>
    /// 当前拼图数独级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevelJigsaw { get => mCurSudokuLevelJigsaw; set => mCurSudokuLevelJigsaw = value; }

    /// <summary>
    /// 当前杀手数独级别
    /// </summary>
    private static int mCurSudokuLevelKiller = 1;
    /// <summary>
    /// 当前杀手数独级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevelKiller { get => mCurSudokuLevelKiller; set => mCurSudokuLevelKiller = value; }

    /// <summary>
    /// 当前杂交数独级别
    /// </summary>
    private static int mCurSudokuLevelMulti = 1;
    /// <summary>
    /// 当前杂交数独级别
    /// </summary>
    /// <value></value>
    public static int CurSudokuLevelMulti { get => mCurSudokuLevelMulti; set => mCurSudokuLevelMulti = value; }

    /// <summary>
    /// 上次游戏退出前的模式
    /// </summary>
    private static int mQuitSaveType = 1;
    /// <summary>
    /// 上次游戏退出前的模式
    /// </summary>
    /// <value></value>
    public static int QuitSaveType { get => mQuitSaveType; set => mQuitSaveType = value; }


    /// <summary>
    /// 上次游戏退出前的关卡
    /// </summary>
    private static int mQuitSaveLevel = 1;
    /// <summary>
    /// 上次游戏退出前的关卡
    /// </summary>
    public static int QuitSaveLevel { get => mQuitSaveLevel; set => mQuitSaveLevel = value; }

    /// <summary>
    /// 因为不完整，导致转换出的数独保存数据不完整或没有填写
    /// </summary>
    private static string mQuitSaveTransformNoneArray = string.Empty;
    /// <summary>
    /// 因为不完整，导致转换出的数独保存数据不完整或没有填写
    /// </summary>
    /// <value></value>
    public static string QuitSaveTransformNoneArray { get => mQuitSaveTransformNoneArray; set => mQuitSaveTransformNoneArray = value; }

    /// <summary>
    /// 某一类型的当前关卡
    /// </summary>
    public static ref int CurSudokuLevel(SudokuType type)
    {
        // Returns a reference to the backing field, not a copy, so a caller can assign or
        // increment through it: LevelManager's CurSudokuLevel(curType) = 1 and
        // CurSudokuLevel(curType)++ change mCurSudokuLevel4x4 directly when curType is Sudoku4X4.
        switch (type)
        {
            case SudokuType.Sudoku4X4:
                return ref mCurSudokuLevel4x4;
            case SudokuType.Sudoku6X6:
                return ref mCurSudokuLevel6x6;
            case SudokuType.Sudoku8X8:
                return ref mCurSudokuLevel8x8;
            case SudokuType.SudokuDiagonal:
                return ref mCurSudokuLevelDiagonal;
            case SudokuType.SudokuJigsaw:
                return ref mCurSudokuLevelJigsaw;
            case SudokuType.SudokuKiller:
                return ref mCurSudokuLevelKiller;
            case SudokuType.SudokuMulti:
                return ref mCurSudokuLevelMulti;
            // Sudoku9X9 has no case of its own: it and any value not listed above land here, so
            // they all share mCurSudokuLevel9x9.
            default:
                return ref mCurSudokuLevel9x9;
        }
    }

    /// <summary>
    /// 某一类型的最大关卡数目
    /// </summary>
    public static int MaxLevelOf(SudokuType type)
    {
        // Uses the same type-to-field mapping as CurSudokuLevel but returns a value, not a
        // reference; for example, Sudoku6X6 gives 25 until LoadSaveData or a setter changes
        // mMaxLevelOf6x6.
        switch (type)
        {
            case SudokuType.Sudoku4X4:
                return mMaxLevelOf4x4;
            case SudokuType.Sudoku6X6:
                return mMaxLevelOf6x6;
            case SudokuType.Sudoku8X8:
                return mMaxLevelOf8x8;
            case SudokuType.SudokuDiagonal:
                return mMaxLevelOfDiagonal;
            case SudokuType.SudokuJigsaw:
                return mMaxLevelOfJigsaw;
            case SudokuType.SudokuKiller:
                return mMaxLevelOfKiller;
            case SudokuType.SudokuMulti:
                return mMaxLevelOfMulti;
            // As in CurSudokuLevel, Sudoku9X9 and unlisted values fall through to the 9x9 maximum.
            default:
                return mMaxLevelOf9x9;
        }
    }

    /// <summary>
    /// 加载游戏数据
    /// </summary>
    public static void LoadSaveData()
    {
        //1.游戏数据从 存档类对象中进行加载
        gameStatus = LoadJson.LoadJsonFromFile();
        // A null result comes from a zero-length save file; returning here leaves every field at
        // its current value, which are the field initializers' values if nothing has loaded yet.
        if (gameStatus == null)
        {
            return;
        }

        //2.将存盘的数据 赋值给 当前的全局管理类中对应的属性
        mIsHavePlayed = gameStatus.IsHavePlayed;
        // Saved values replace the fields one to one, in the same order as the keys SaveWriteData
        // writes, and they are taken as stored.
        mMaxLevelOf4x4 = gameStatus.MaxLevelOf4x4;
        mMaxLevelOf6x6 = gameStatus.MaxLevelOf6x6;
        mMaxLevelOf8x8 = gameStatus.MaxLevelOf8x8;
        mMaxLevelOf9x9 = gameStatus.MaxLevelOf9x9;
        mMaxLevelOfDiagonal = gameStatus.MaxLevelOfDiagonal;
        mMaxLevelOfJigsaw = gameStatus.MaxLevelOfJigsaw;
        mMaxLevelOfKiller = gameStatus.MaxLevelOfKiller;
        mMaxLevelOfMulti = gameStatus.MaxLevelOfMulti;

        mCurSudokuLevel4x4 = gameStatus.CurSudokuLevel4x4;
        mCurSudokuLevel6x6 = gameStatus.CurSudokuLevel6x6;
        mCurSudokuLevel8x8 = gameStatus.CurSudokuLevel8x8;
        mCurSudokuLevel9x9 = gameStatus.CurSudokuLevel9x9;
        mCurSudokuLevelDiagonal = gameStatus.CurSudokuLevelDiagonal;
        mCurSudokuLevelJigsaw = gameStatus.CurSudokuLevelJigsaw;
        mCurSudokuLevelKiller = gameStatus.CurSudokuLevelKiller;
        mCurSudokuLevelMulti = gameStatus.CurSudokuLevelMulti;

        // QuitSaveType is kept as a plain int, so it is copied with no conversion to SudokuType.
        mQuitSaveType = gameStatus.QuitSaveType;
        mQuitSaveLevel = gameStatus.QuitSaveLevel;
        mQuitSaveTransformNoneArray = gameStatus.QuitSaveTransformNoneArray;
    }

    /// <summary>
    /// 保存游戏数据
    /// </summary>
    public static void SaveDataWithFile()
    {
        // Overwrites the whole save file with the current static values, so the next LoadSaveData
        // reads back what is set at this moment.
        SaveWriteData.WriteData();
    }

    /// <summary>
    /// 重置数据
    /// </summary>
    public static void ResetData()
    {
        //数据初始化
        GameDateManager.CurSudokuLevel4x4 = 1;
        // Together with the line above, these put each type's current level back to 1, the value
        // the fields start with.
        GameDateManager.CurSudokuLevel6x6 = 1;
        GameDateManager.CurSudokuLevel8x8 = 1;
        GameDateManager.CurSudokuLevel9x9 = 1;
        GameDateManager.CurSudokuLevelDiagonal = 1;
        GameDateManager.CurSudokuLevelJigsaw = 1;
        GameDateManager.CurSudokuLevelJigsaw = 1;
        GameDateManager.CurSudokuLevelKiller = 1;
        GameDateManager.CurSudokuLevelMulti = 1;

        //最大关卡数初始化
        //四宫格
        GameDateManager.MaxLevelOf4x4 = 4;
        //六宫格
        GameDateManager.MaxLevelOf6x6 = 25;
        //八宫格
        GameDateManager.MaxLevelOf8x8 = 35;
        //九宫格
        GameDateManager.MaxLevelOf9x9 = 20;
        //斜线数独
        GameDateManager.MaxLevelOfDiagonal = 20;
        //拼图数独
        GameDateManager.MaxLevelOfJigsaw = 20;
        //杀手数独
        GameDateManager.MaxLevelOfKiller = 20;
        //杂交数独
        GameDateManager.MaxLevelOfMulti = 50;
        //上次退出游戏时的难度类型
        GameDateManager.QuitSaveType = 1;
        //上次退出游戏时的关卡数字
        GameDateManager.QuitSaveLevel = 1;

        // Saving has to come after the assignments, or the file would keep the old values;
        // IsHavePlayed and QuitSaveTransformNoneArray are not reset here and are written with
        // whatever they hold.
        GameDateManager.SaveDataWithFile();
    }
}
