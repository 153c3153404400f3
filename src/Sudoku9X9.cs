/*
 * Runs placement checks and greedy generation for a 9X9 board whose cells are UI objects. AddHouse
 * gives every cell in the nine house arrays its house index. CanPlacedCurPanel then gathers the
 * digits of the cell's column, row and house and refuses any digit that matches. CreateSudoku
 * repeats, for digits 1 to sizeOfSudoku, a pass over the nine houses in which CheckPos fills each
 * empty cell that passes. All reads go through GetNums, which turns each cell's Text into an
 * integer, so the Text components are the state shared between writing and checking.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sudoku9X9 : Sudoku, HouseInterface, CanPlacedPanel
{
    /// <summary>
    /// Each of the nine arrays is indexed up to sizeOfSudoku, so a shorter array throws
    /// IndexOutOfRangeException in AddHouse or GetNums.
    /// </summary>
    [SerializeField]
    private TypeArray9X9 typeArray;

    //将不同房间添加
    public void AddHouse()
    {
        // Must run before CanPlacedCurPanel, which relies on indexOfHouse to pick the house it
        // compares against.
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

    //数独检验某一宫是否可放
    public bool CanPlacedCurPanel(Transform transPanel, int numInput)
    {
        // Column, row and house indexes all come from the cell's NumPanelData; a cell without that
        // component throws NullReferenceException here.
        int indexOfColumn = transPanel.GetComponent<NumPanelData>().indexOfColumn;
        int indexOfRow = transPanel.GetComponent<NumPanelData>().indexOfRow;
        int indexOfHouse = transPanel.GetComponent<NumPanelData>().indexOfHouse;

        int[] columnNumberCur = GetCurColumnNumber(indexOfColumn);
        int[] rowNumberCur = GetCurRowNumber(indexOfRow);
        int[] houseNumberCur = GetCurHouseNumber(indexOfHouse);

        // The three arrays are compared slot by slot, so a digit anywhere in any of them ends the
        // loop early with false. Example: numInput 5 against a row [0,0,5,0,0,0,0,0,0] returns
        // false at i = 2.
        for (int i = 0; i < sizeOfSudoku; i++)
        {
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
            // Non-empty cells are left untouched, so digits already on the board, and those
            // written by earlier passes, stay in place.
            if (trans[j].GetComponentInChildren<Text>().text != string.Empty)
            {
                continue;
            }

            if (CanPlacedCurPanel(trans[j], i))
            {
                // Once written, the digit sits in this house, so every later cell of the same
                // house fails the check for it in this call.
                trans[j].GetComponentInChildren<Text>().text = i.ToString();
            }
        }
    }

    public override int[,] CreateSudoku()
    {
        // The outer loop is the digit and the inner loop is the house: digit 1 visits houses 0 to
        // 8 before digit 2 starts.
        for (int i = 1; i <= sizeOfSudoku; i++)
        {
            for (int j = 0; j < sizeOfSudoku; j++)
            {
                switch (j)
                {
                    case 0:
                        CheckPos(typeArray.firstHouse, i); break;
                    case 1:
                        CheckPos(typeArray.secondHouse, i);
                        break;
                    case 2:
                        CheckPos(typeArray.thirdHouse, i);
                        break;
                    case 3:
                        CheckPos(typeArray.fourthHouse, i);
                        break;
                    case 4:
                        CheckPos(typeArray.fifthHouse, i);
                        break;
                    case 5:
                        CheckPos(typeArray.sixthHouse, i); break;
                    case 6:
                        CheckPos(typeArray.seventhHouse, i);
                        break;
                    case 7:
                        CheckPos(typeArray.eighthHouse, i);
                        break;
                    case 8:
                        CheckPos(typeArray.ninthHouse, i); break;
                    default:
                        break;
                }
            }
        }

        // The result is the inherited numArray; the digits placed by this method are held in the
        // cells' Text components.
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
        // Defaults to zeros for an index outside 0 to 8, so such a house never blocks a digit.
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
            // Blank text becomes 0, the empty marker that the checks never match for digits 1 and
            // up.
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
