/// <summary>
/// 数独管理：当前场景玩的数独类型，开始时生成当前关卡
/// </summary>
public class SudokuManager : Singleton<SudokuManager>
{
    public SudokuType sudokuType = SudokuType.Sudoku9X9;
    public SudokuController sudokuController;

    /// <summary>
    /// 读取存档，生成数独，再按当前关卡挖空
    /// </summary>
    private void Start()
    {
        // Save data is loaded before the board is built, so GetCurLevel below reads this type's
        // saved level.
        GameDateManager.LoadSaveData();
        // sudokuController must be set before Start runs; SudokuScene.Build does so.
        Sudoku sudoku = sudokuController.sudoku;
        // Order matters: initialize, mark houses, create the digits, then blank cells by level.
        // The cast on the next line throws for a board without HouseInterface.
        sudoku.Initialize();
        ((HouseInterface)sudoku).AddHouse();
        sudoku.CreateSudoku();
        // 虚线格的和要在挖空前计算
        SudokukillerInterface killer = sudoku as SudokukillerInterface;
        if (killer != null)
        {
            killer.SetDottedLineGridSumText();
        }
        sudokuController.SetLevelGrade(GetCurLevel());
    }

    /// <summary>
    /// 当前类型的关卡
    /// </summary>
    public int GetCurLevel()
    {
        return GameDateManager.CurSudokuLevel(sudokuType);
    }
}
