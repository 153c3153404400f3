/// <summary>
/// 数独管理：当前场景玩的数独类型
/// </summary>
public class SudokuManager : Singleton<SudokuManager>
{
    public SudokuType sudokuType = SudokuType.Sudoku9X9;
}
