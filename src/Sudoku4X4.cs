/*
 * Fills and checks a 4X4 board whose cells are UI objects carrying a NumPanelData and a child Text
 * that holds the digit. AddHouse tags each cell with its house index. CanPlacedCurPanel later uses
 * that index, together with the inherited row and column reads, to reject a digit already in the
 * cell's row, column or house. CreateSudoku walks digits 1 to sizeOfSudoku and, for each, the four
 * houses, writing the digit into every empty cell that passes the check. The board state lives
 * only in the Text components, so each write is seen by the next check through GetNums.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sudoku4X4 : Sudoku, HouseInterface, CanPlacedPanel
{

    /// <summary>
    /// Assigned in the Inspector. Each of the four house arrays must hold at least sizeOfSudoku
    /// cells, or AddHouse and GetNums index past the end.
    /// </summary>
    [SerializeField]
    private TypeArray4X4 typeArray;

    //将不同房间添加
    public void AddHouse()
    {
        // CanPlacedCurPanel reads the indexOfHouse set here, so this must run before any placement
        // check for house conflicts to compare against the right house.
        for (int i = 0; i < sizeOfSudoku; i++)
        {
            typeArray.firstHouse[i].GetComponent<NumPanelData>().indexOfHouse = 0;
            typeArray.secondHouse[i].GetComponent<NumPanelData>().indexOfHouse = 1;
            typeArray.thirdHouse[i].GetComponent<NumPanelData>().indexOfHouse = 2;
            typeArray.fourthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 3;
        }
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

        for (int i = 0; i < sizeOfSudoku; i++)
        {
            // Empty cells read as 0, so a nonzero numInput is only blocked by a real digit.
            // Example: placing 2 where the column reads [0,2,0,0] stops at i = 1 with false.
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
            // Filled cells are skipped, so a cell's own value never counts against it.
            if (trans[j].GetComponentInChildren<Text>().text != string.Empty)
            {
                continue;
            }

            if (CanPlacedCurPanel(trans[j], i))
            {
                // Writing here makes the digit visible to later checks in the same house, so on an
                // empty board digit 1 lands only in the house's first cell.
                trans[j].GetComponentInChildren<Text>().text = i.ToString();
            }
        }
    }

    public override int[,] CreateSudoku()
    {
        for (int i = 1; i <= sizeOfSudoku; i++)
        {
            for (int j = 0; j < sizeOfSudoku; j++)
            {
                switch (j)
                {
                    case 0:
                        CheckPos(typeArray.firstHouse, i); 
                        break;
                    case 1:
                        CheckPos(typeArray.secondHouse, i);
                        break;
                    case 2:
                        CheckPos(typeArray.thirdHouse, i);
                        break;
                    case 3:
                        CheckPos(typeArray.fourthHouse, i);
                        break;
                    default:
                        break;
                }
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
            default: break;
        }
        return curTrans;
    }

    //获取当前宫的值
    public override int[] GetCurHouseNumber(int indexHouse)
    {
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
            default: break;
        }
        return curHouseNumber;
    }

    private int[] GetNums(Transform[] trans)
    {
        int[] nums = new int[sizeOfSudoku];
        for (int i = 0; i < nums.Length; i++)
        {
            if (trans[i].GetComponentInChildren<Text>().text == string.Empty)
            {
                nums[i] = 0;
            }
            else
            {
                // Any text other than blank must parse as an integer, or int.Parse throws
                // FormatException.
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
