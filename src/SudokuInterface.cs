using UnityEngine;

/// <summary>
/// 给格子标记所属的宫
/// </summary>
public interface HouseInterface
{
    void AddHouse();
}

/// <summary>
/// 判断数字能否放入格子（列、行、宫）
/// </summary>
public interface CanPlacedPanel
{
    bool CanPlacedCurPanel(Transform transPanel, int numInput);
}

/// <summary>
/// 杀手数独：计算虚线格的和
/// </summary>
public interface SudokukillerInterface
{
    void SetDottedLineGridSumText();
}
