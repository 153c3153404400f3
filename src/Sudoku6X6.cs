/*
 * Generates and validates a 6X6 board by greedy filling. For each digit from 1 to sizeOfSudoku,
 * CreateSudoku visits the six houses in order, and CheckPos writes the digit into every empty cell
 * that CanPlacedCurPanel accepts. A cell's row and column come from its NumPanelData, and its
 * house comes from the index AddHouse wrote. The digits around a cell are read back from the child
 * Text of each cell. Because the Text is both the display and the only board state, placements
 * earlier in the loop constrain later ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sudoku6X6 : Sudoku, HouseInterface
{
    /// <summary>
    /// Serialized so the six house arrays can be wired in the Inspector. GetCurHouse returns these
    /// array references themselves.
    /// </summary>
    [SerializeField]
    private TypeArray6X6 typeArray;

    //将不同房间添加
    public void AddHouse()
    {
        // The loop bound is sizeOfSudoku from the base class, so each house array needs that many
        // entries.
        for (int i = 0; i < sizeOfSudoku; i++)
        {
            typeArray.firstHouse[i].GetComponent<NumPanelData>().indexOfHouse = 0;
            typeArray.secondHouse[i].GetComponent<NumPanelData>().indexOfHouse = 1;
            typeArray.thirdHouse[i].GetComponent<NumPanelData>().indexOfHouse = 2;
            typeArray.fourthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 3;
            typeArray.fifthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 4;
            typeArray.sixthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 5;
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
            // A single match in the row, column or house rejects the digit; only after all
            // sizeOfSudoku slots are clear is it allowed.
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

            if (CanPlacedCurPanel(trans[j], i))
            {
                trans[j].GetComponentInChildren<Text>().text = i.ToString();
            }
        }
    }

    public override int[,] CreateSudoku()
    {
        // Digit-major order: every house gets a chance at 1 before any house sees 2, so the small
        // digits are placed first.
        for (int i = 1; i <= sizeOfSudoku; i++)
        {
            for (int j = 0; j < sizeOfSudoku; j++)
            {
                // With sizeOfSudoku above 6, the default branch skips the extra indexes; below 6,
                // the later houses are never visited.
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
                    case 4:
                        CheckPos(typeArray.fifthHouse, i);
                        break;
                    case 5:
                        CheckPos(typeArray.sixthHouse, i); 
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
        // An unmatched index returns this fresh array of nulls rather than a house.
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
            default: break;
        }
        return curTrans;
    }

    //获取当前宫的值
    public override int[] GetCurHouseNumber(int indexHouse)
    {
        // An index outside 0 to 5 yields all zeros, which blocks no nonzero digit in
        // CanPlacedCurPanel.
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
            default: break;
        }
        return curHouseNumber;
    }

    private int[] GetNums(Transform[] trans)
    {
        int[] nums = new int[sizeOfSudoku];
        for (int i = 0; i < nums.Length; i++)
        {
            // Blank text maps to 0, the value every check treats as empty. Any other text must
            // parse as an integer, or int.Parse throws FormatException.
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
