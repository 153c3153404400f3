/// <summary>
/// 数独类型
/// </summary>
public enum SudokuType
{
    Sudoku4X4,
    Sudoku6X6,
    Sudoku8X8,
    Sudoku9X9,
    SudokuDiagonal,
    SudokuJigsaw,
    SudokuKiller,
    SudokuMulti
}

/// <summary>
/// 格子数据类型：新格子是给定的数字，None是被挖空、由玩家填写的格子
/// </summary>
public enum NumDataType
{
    Given,
    None
}

/// <summary>
/// 格子背景提示类型
/// </summary>
public enum TipsType
{
    Empty,
    Area,
    Warning,
    Error
}
