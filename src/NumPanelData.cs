/*
 * Indices are zero-based, since Program adds one when printing; every new cell starts as Given.
 */
using UnityEngine;

/// <summary>
/// 格子数据：所在的行、列、宫、虚线格和格子类型
/// </summary>
public class NumPanelData : MonoBehaviour
{
    public int indexOfRow;
    public int indexOfColumn;
    public int indexOfHouse;
    public int indexOfDottedLineGrid;
    public NumDataType numDataType = NumDataType.Given;
}
