/*
 * Holds the 8X8 board's eight houses and tags each cell with its house index in AddHouse; the
 * class defines no placement check or generation of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sudoku8X8 : Sudoku, HouseInterface
{

    /// <summary>
    /// Wired in the Inspector; AddHouse numbers the houses in field order, first to eighth as 0 to
    /// 7.
    /// </summary>
    [SerializeField]
    private TypeArray8X8 typeArray;

    //将不同房间添加
    public void AddHouse()
    {
        // Eight houses; each must have sizeOfSudoku cells.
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
        }
    }

    protected override void Start()
    {
        base.Start();
    }
}
