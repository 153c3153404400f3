/*
 * Adds killer-style cage sums to a 9X9 board. SetDottedLineGridSumText totals the current digits
 * of each dotted-line grid into its sum text and records in every member cell which grid it
 * belongs to. EqualSum later uses that record to find a cell's grid and compare the live total
 * with the stored text, and CanPlacedSingle requires that match before deferring to the base
 * check. Row, column and house checks and the greedy CreateSudoku work on the cells' Text, with
 * AddHouse supplying house indexes. AddHouse and SetDottedLineGridSumText therefore need to run
 * before the checks that depend on them.
 */
using UnityEngine;
using UnityEngine.UI;

public class SudokuKiller : Sudoku, HouseInterface, CanPlacedPanel, SudokukillerInterface
{
    /// <summary>
    /// Nine house arrays of at least sizeOfSudoku cells each, wired in the Inspector.
    /// </summary>
    [SerializeField]
    private TypeArray9X9 typeArray;
    /// <summary>
    /// Each entry pairs the member cells in sumChild with the Text that shows their total.
    /// </summary>
    [SerializeField, Header("虚线格数组", order = 1)]
    private SudokuKillerDottedLineGrid[] sudokuKillerDottedLineGrid;       //虚线格数组

    //将不同房间添加
    public void AddHouse()
    {
        for (int i = 0; i < sizeOfSudoku; i++)
        {
            typeArray.firstHouse[i].GetComponent<NumPanelData>().indexOfHouse = 0;
            typeArray.secondHouse[i].GetComponent<NumPanelData>().indexOfHouse = 1;
            typeArray.thirdHouse[i].GetComponent<NumPanelData>().indexOfHouse = 2;
            typeArray.fourthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 3;
            typeArray.fifthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 4;
            typeArray.sixthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 5;
            typeArray.seventhHouse[i].GetComponent<NumPanelData>().indexOfHouse = 6;
            typeArray.eighthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 7;
            typeArray.ninthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 8;
        }
    }

    //计算虚线格数组中各格的和，并赋值给和文本
    public void SetDottedLineGridSumText() {
        // Call this after the digits are in place, since the shown totals are taken from whatever
        // the cells hold now.
        for (int i = 0; i < sudokuKillerDottedLineGrid.Length; i++) {
            int sum = 0;
            for (int j = 0; j < sudokuKillerDottedLineGrid[i].sumChild.Length; j++)
            {
                // A cell listed in more than one grid keeps the index of the last grid that
                // contains it.
                sudokuKillerDottedLineGrid[i].sumChild[j].GetComponent<NumPanelData>().indexOfDottedLineGrid = i;
                // Blank cells add nothing. Example: a grid holding 3, blank and 5 shows "8".
                if (sudokuKillerDottedLineGrid[i].sumChild[j].GetComponentInChildren<Text>().text != string.Empty) {
                    sum += int.Parse(sudokuKillerDottedLineGrid[i].sumChild[j].GetComponentInChildren<Text>().text);
                }
            }
            // Concatenating with string.Empty writes the total in plain decimal, the same form
            // EqualSum builds for its comparison.
            sudokuKillerDottedLineGrid[i].sumText.text = sum + string.Empty;
        }
    }


    //重载方法，先比较虚线格的和，再由基类判断
    public override bool CanPlacedSingle(Transform trans)
    {
        // A sum mismatch returns false at once, so base.CanPlacedSingle runs only for cells whose
        // grid total still matches.
        if (!EqualSum(trans)) {
            return false;
        }
        return base.CanPlacedSingle(trans);
    }

    //比较虚线格和空格的和
    private bool EqualSum(Transform trans) {
        // Relies on the indexOfDottedLineGrid set by SetDottedLineGridSumText; the index must fall
        // within sudokuKillerDottedLineGrid.
        SudokuKillerDottedLineGrid grid = sudokuKillerDottedLineGrid[trans.GetComponent<NumPanelData>().indexOfDottedLineGrid];
        int sum = 0;
        for (int i = 0; i < grid.sumChild.Length; i++)
        {
            sum += GetCurPanelNumber(grid.sumChild[i]);
        }
        // The comparison is on text: the new total is formatted and matched against the stored
        // sum, so the stored text must be a bare decimal number.
        return sum + string.Empty == grid.sumText.text;
    }

    //检验某一宫是否可放
    public bool CanPlacedCurPanel(Transform transPanel, int numInput)
    {
        int indexOfColumn = transPanel.GetComponent<NumPanelData>().indexOfColumn;
        int indexOfRow = transPanel.GetComponent<NumPanelData>().indexOfRow;
        int indexOfHouse = transPanel.GetComponent<NumPanelData>().indexOfHouse;

        int[] columnNumberCur = GetCurColumnNumber(indexOfColumn);
        int[] rowNumberCur = GetCurRowNumber(indexOfRow);
        int[] houseNumberCur = GetCurHouseNumber(indexOfHouse);

        for (int i = 0; i < sizeOfSudoku; i++) {
            // Any matching slot in the column, row or house returns false; blanks read as 0 and
            // never match digits from 1 up.
            if (numInput == columnNumberCur[i] || numInput == rowNumberCur[i] || numInput == houseNumberCur[i])
            {
                return false;
            }
        }
        return true;
    }

    //供创建数独函数调用
    private void CheckPos(Transform[] trans, int i)
    {
        for (int j = 0; j < sizeOfSudoku; j++)
        {
            if (trans[j].GetComponentInChildren<Text>().text != string.Empty)
            {
                continue;
            }

            // CheckPos only tests empty cells, so the cell's own 0 cannot block it.
            if (CanPlacedCurPanel(trans[j], i))
            {
                trans[j].GetComponentInChildren<Text>().text = i.ToString();
            }
        }
    }

    public override int[,] CreateSudoku()
    {
        // Each digit goes into every house in turn, with no backtracking, so some cells can stay
        // blank.
        for (int i = 1; i <= sizeOfSudoku; i++)
        {
            for (int j = 0; j < sizeOfSudoku; j++)
            {
                // GetCurHouse(j) gives house j for j from 0 to 8; a larger j yields an array of
                // nulls, and CheckPos would then throw NullReferenceException on it.
                CheckPos(GetCurHouse(j), i);
            }
        }
        return numArray;
    }

    //获取当前宫
    public override Transform[] GetCurHouse(int indexHouse)
    {
        Transform[] curTrans = new Transform[sizeOfSudoku];
        switch (indexHouse)
        {
            case 0:
                curTrans = typeArray.firstHouse;
                break;
            case 1:
                curTrans = typeArray.secondHouse;
                break;
            case 2:
                curTrans = typeArray.thirdHouse;
                break;
            case 3:
                curTrans = typeArray.fourthHouse;
                break;
            case 4:
                curTrans = typeArray.fifthHouse;
                break;
            case 5:
                curTrans = typeArray.sixthHouse;
                break;
            case 6:
                curTrans = typeArray.seventhHouse;
                break;
            case 7:
                curTrans = typeArray.eighthHouse;
                break;
            case 8:
                curTrans = typeArray.ninthHouse;
                break;
            default: break;
        }
        return curTrans;
    }

    //获取当前宫的值
    public override int[] GetCurHouseNumber(int indexHouse)
    {
        // An index outside 0 to 8 returns zeros, which blocks nothing.
        int[] curHouseNumber = new int[sizeOfSudoku];
        switch (indexHouse)
        {
            case 0:
                curHouseNumber = GetNums(typeArray.firstHouse);
                break;
            case 1:
                curHouseNumber = GetNums(typeArray.secondHouse);
                break;
            case 2:
                curHouseNumber = GetNums(typeArray.thirdHouse);
                break;
            case 3:
                curHouseNumber = GetNums(typeArray.fourthHouse);
                break;
            case 4:
                curHouseNumber = GetNums(typeArray.fifthHouse);
                break;
            case 5:
                curHouseNumber = GetNums(typeArray.sixthHouse);
                break;
            case 6:
                curHouseNumber = GetNums(typeArray.seventhHouse);
                break;
            case 7:
                curHouseNumber = GetNums(typeArray.eighthHouse);
                break;
            case 8:
                curHouseNumber = GetNums(typeArray.ninthHouse);
                break;
            default: break;
        }
        return curHouseNumber;
    }

    private int[] GetNums(Transform[] trans)
    {
        int[] nums = new int[sizeOfSudoku];
        for (int i = 0; i < nums.Length; i++)
        {
            // Blank text reads as 0; any other text must parse as an integer.
            if (trans[i].GetComponentInChildren<Text>().text == string.Empty)
            {
                nums[i] = 0;
            }
            else
            {
                nums[i] = int.Parse(trans[i].GetComponentInChildren<Text>().text);
            }
        }
        return nums;
    }


    protected override void Start()
    {
        base.Start();
    }

}
