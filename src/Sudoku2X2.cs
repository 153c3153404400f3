/*
 * A 2X2 board component with no house setup or board generation of its own; Start resets typeArray
 * after base setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sudoku2X2 : Sudoku, HouseInterface
{

    private TypeArray2X2 typeArray;

    //将不同房间添加
    public void AddHouse()
    {
    }


    protected override void Start()
    {
        base.Start();
        typeArray = default(TypeArray2X2);
    }


    protected override void Update()
    {
        base.Update();
    }

}
