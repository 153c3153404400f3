/*
 * Plain serializable holders for a board's houses. A board keeps one as its private typeArray
 * field, and SudokuScene.Build fills it by reflection, matching the names firstHouse to
 * ninthHouse. Each array lists a house's cells in fill order. TypeArray2X2 and TypeArray3X3 carry
 * no fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 2x2数独的宫
/// </summary>
[Serializable]
public class TypeArray2X2
{
}

/// <summary>
/// 3x3数独的宫
/// </summary>
[Serializable]
public class TypeArray3X3
{
}

/// <summary>
/// 四宫格的四个宫
/// </summary>
[Serializable]
public class TypeArray4X4
{
    public Transform[] firstHouse;
    public Transform[] secondHouse;
    public Transform[] thirdHouse;
    public Transform[] fourthHouse;
}

/// <summary>
/// 六宫格的六个宫
/// </summary>
[Serializable]
public class TypeArray6X6
{
    public Transform[] firstHouse;
    public Transform[] secondHouse;
    public Transform[] thirdHouse;
    public Transform[] fourthHouse;
    public Transform[] fifthHouse;
    public Transform[] sixthHouse;
}

/// <summary>
/// 八宫格的八个宫
/// </summary>
[Serializable]
public class TypeArray8X8
{
    public Transform[] firstHouse;
    public Transform[] secondHouse;
    public Transform[] thirdHouse;
    public Transform[] fourthHouse;
    public Transform[] fifthHouse;
    public Transform[] sixthHouse;
    public Transform[] seventhHouse;
    public Transform[] eighthHouse;
}

/// <summary>
/// 九宫格的九个宫
/// </summary>
[Serializable]
public class TypeArray9X9
{
    /// <summary>
    /// Build finds these fields by name, so renaming one gives a null FieldInfo and then a
    /// NullReferenceException.
    /// </summary>
    public Transform[] firstHouse;
    public Transform[] secondHouse;
    public Transform[] thirdHouse;
    public Transform[] fourthHouse;
    public Transform[] fifthHouse;
    public Transform[] sixthHouse;
    public Transform[] seventhHouse;
    public Transform[] eighthHouse;
    public Transform[] ninthHouse;
}

/// <summary>
/// 杀手数独的虚线格：其中的格子和显示和的文本
/// </summary>
[Serializable]
public class SudokuKillerDottedLineGrid
{
    /// <summary>
    /// The cells of one cage. The sum in sumText is read back as an integer, and the tests show
    /// that a changed sum stops the level from finishing.
    /// </summary>
    public Transform[] sumChild;
    public Text sumText;
}
