using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// AddHouse tags nothing on this board.
/// </summary>
public class Sudoku3X3 : Sudoku, HouseInterface
{
    private TypeArray3X3 typeArray;

    //将不同房间添加
    public void AddHouse()
    {
    }

    // Start is called before the first frame update
    protected override void Start()
    {
        base.Start();
        // Resets typeArray after base.Start has run.
        typeArray = default(TypeArray3X3);
    }
}
