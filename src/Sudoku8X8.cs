using UnityEngine;
using UnityEngine.UI;

public class Sudoku8X8 : Sudoku, HouseInterface
{

    [SerializeField]
    private TypeArray8X8 typeArray;

    //将不同房间添加
    public void AddHouse()
    {
        // Only four houses are tagged; if sizeOfSudoku is 8, each of these arrays must hold eight
        // cells.
        for (int i = 0; i < sizeOfSudoku; i++)
        {
            typeArray.firstHouse[i].GetComponent<NumPanelData>().indexOfHouse = 0;
            typeArray.secondHouse[i].GetComponent<NumPanelData>().indexOfHouse = 1;
            typeArray.thirdHouse[i].GetComponent<NumPanelData>().indexOfHouse = 2;
            typeArray.fourthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 3;
        }
    }

    protected override void Start()
    {
        base.Start();
    }
}
