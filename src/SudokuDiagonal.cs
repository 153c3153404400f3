/*
 * Builds and checks a diagonal sudoku board on the Sudoku base class, with nine houses taken from
 * the serialized typeArray and both diagonals collected from totalArray. The placement checks read
 * the house indices and diagonal arrays that AddHouse sets, so it has to run before them.
 * CreateSudoku fills blank cells digit by digit through CheckPos, which asks CanPlacedCurPanel
 * whether the row, column, house or a diagonal through the cell already holds that digit.
 * CanPlacedSingle checks a filled cell against its diagonals and then defers to the base check.
 * Cell values live as text in each cell's Text child and are read back through GetNums.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 斜数独类
/// </summary>
public class SudokuDiagonal : Sudoku, HouseInterface, CanPlacedPanel
{
  /// <summary>
  /// 存放九个宫Transform的数组
  /// </summary>
  [SerializeField]
  private TypeArray9X9 typeArray;//9个组的transform
  private Transform[] diagonalArrayL = new Transform[9];
  private Transform[] diagonalArrayR = new Transform[9];
  //宫的实现方法
  /// <summary>
  /// 在整个数独中添加宫
  /// </summary>
  public void AddHouse()
  {
    //四种设置九宫格中，放数表格所属宫的方式
    //1）在数独宫格内部定义一个四维数组
    //优点：数据集中管理
    //缺点：不利于调试

    //2）在数独面板预制体上，扩展脚本
    //优点：数据分散，便于调试
    //缺点：不利于管理

    //3）定义表格在程序中，即本脚本中定义传送的字典数据库
    //优点：数据集中管理，只改本脚本，暴露属性较少
    //缺点：需要维护一个比较乱的数组集

    //4）定义表格在程序中，即本脚本中定义传送的字典数据库
    //优点：数据集中管理，只改本脚本，暴露属性较少
    //调用方法会生成重复代码，很乱
    for (int i = 0; i < sizeOfSudoku; i++)
    {
      // Writes the house index into each cell's NumPanelData, so CanPlacedCurPanel can find a
      // cell's house from the cell alone.
      typeArray.firstHouse[i].GetComponent<NumPanelData>().indexOfHouse = 0;
      typeArray.secondHouse[i].GetComponent<NumPanelData>().indexOfHouse = 1;
      typeArray.thirdHouse[i].GetComponent<NumPanelData>().indexOfHouse = 2;
      typeArray.fourthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 3;
      typeArray.fifthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 4;
      typeArray.sixthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 5;
      typeArray.seventhHouse[i].GetComponent<NumPanelData>().indexOfHouse = 6;
      typeArray.eighthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 7;
      typeArray.ninthHouse[i].GetComponent<NumPanelData>().indexOfHouse = 8;
      // totalArray[i, j] goes into diagonalArrayL when i == j and into diagonalArrayR when i + j
      // == 8, both at index i; the centre cell [4, 4] passes both tests and sits at index 4 of
      // each array.
      for (int j = 0; j < 9; j++)
      {
        if(i == j){
          diagonalArrayL[i] = totalArray[i,j];
        }
        if(i+j == 8){
          diagonalArrayR[i] = totalArray[i,j];
        }
      }
    }
  }

  /// <summary>
  /// 判断本个数独宫格内目前放置的位置是否合法
  /// </summary>
  /// <param name="trans"></param>
  /// <returns></returns>
  public override bool CanPlacedSingle(Transform trans)
  {
    //空数字直接判定为不合法
    if (trans.GetComponentInChildren<Text>().text == string.Empty)
    {
      return false;
    }

    // For a filled cell, each i where it equals a diagonal entry compares its text with the rest
    // of that diagonal; a cell on neither diagonal matches no i and goes straight to the base
    // check.
    for (int i = 0; i < 9; i++)
    {
      //判断是否是斜线的情况，目的在于斜线部分没有自检和宫循环的过程
      if(trans == diagonalArrayL[i] && trans == diagonalArrayR[i]){
        // Only the centre cell is on both diagonals, so it is compared with the eight other cells
        // of each.
        for (int j = 0; j < 9; j++)
        {
          if(trans != diagonalArrayL[j]){
            // Since trans holds text, a blank cell on the diagonal never equals it, so only a
            // repeated digit fails.
            if(trans.GetComponentInChildren<Text>().text == diagonalArrayL[j].GetComponentInChildren<Text>().text){
              return false;
            }
          }
          if(trans != diagonalArrayR[j]){
            if(trans.GetComponentInChildren<Text>().text == diagonalArrayR[j].GetComponentInChildren<Text>().text){
              return false;
            }
          }
        }
      }else if(trans == diagonalArrayL[i]){
        for (int j = 0; j < 9; j++)
        {
          if(trans != diagonalArrayL[j]){
            if(trans.GetComponentInChildren<Text>().text == diagonalArrayL[j].GetComponentInChildren<Text>().text){
              return false;
            }
          }
        }
      }else if(trans == diagonalArrayR[i]){
        for (int j = 0; j < 9; j++)
        {
          if(trans != diagonalArrayR[j]){
            if(trans.GetComponentInChildren<Text>().text == diagonalArrayR[j].GetComponentInChildren<Text>().text){
              return false;
            }
          }
        }
      }
    }
    // Passing the diagonal tests is not enough: the base class's own check decides the final
    // result.
    return base.CanPlacedSingle(trans);
  }


  /// <summary>
  /// 判断本个数独宫格内目前放置的位置是否合法
  /// </summary>
  /// <param name="transPanel"></param>
  /// <returns></returns>
  public bool CanPlacedCurPanel(Transform transPanel,int numInput)
  {
    //获取面板的列、行、宫索引
    int indexOfColumn = transPanel.GetComponent<NumPanelData>().indexOfColumn;
    int indexOfRow = transPanel.GetComponent<NumPanelData>().indexOfRow;
    int indexOfHouse = transPanel.GetComponent<NumPanelData>().indexOfHouse;
    //获取行列宫
    int[] col = GetCurColumnNumber(indexOfColumn);//获取列存储数字的数组值
    int[] row = GetCurRowNumber(indexOfRow);//获取行存储数字的数组值
    // house comes from GetNums, where a blank reads as 0, and the digits CreateSudoku tries start
    // at 1, so a blank never counts as a clash; the loop below adds diagonalArrayL when row equals
    // column and diagonalArrayR when they sum to 8, so row 2, column 6 is checked against the
    // right diagonal only.
    int[] house = GetCurHouseNumber(indexOfHouse);//获取宫存储数字的数组值
    //进行判断
    for (int i = 0; i < sizeOfSudoku; i++)
    {
      //依次判断本宫一维数组里，col，row，house数组是否有和自己一样的数字
      if (numInput == col[i] || numInput == row[i] ||
          numInput == house[i] ||
          (indexOfColumn == indexOfRow && numInput == GetCurPanelNumber(diagonalArrayL[i])) ||
          (indexOfColumn + indexOfRow == 8 && numInput == GetCurPanelNumber(diagonalArrayR[i])))
      {
        //非法
        return false;
      }
    }
    // The row, column and house are checked, and the diagonal that the cell lies on.
    return true;
  }
  //宫的实现方法

  private void CheckPos(Transform[] trans, int i)
  {
    // Cells that already hold text are skipped, so a digit never overwrites an earlier one.
    for (int j = 0; j < sizeOfSudoku; j++)
    {
      //如果不为空，跳过
      if (trans[j].GetComponentInChildren<Text>().text != string.Empty)
      {
        continue;
      }
      //如果为空，查看合不合法
      if (CanPlacedCurPanel(trans[j],i))
      {
        // Once a cell takes i, GetNums sees i in this house on the next CanPlacedCurPanel call, so
        // the house's other blanks are refused it and each house gets at most one copy.
        trans[j].GetComponentInChildren<Text>().text = i.ToString();
      }
    }
  }

  public override int[,] CreateSudoku()
  {
    // Each digit goes into every house in turn, with no backtracking, so some cells can stay blank.
    for (int i = 1; i <= sizeOfSudoku; i++)
    {
      for (int j = 0; j < sizeOfSudoku; j++)
      {
        // GetCurHouse(j) hands back the typeArray array itself, so text written by CheckPos lands
        // on the board; digit 1 is tried in houses 0 to 8 before digit 2 starts.
        CheckPos(GetCurHouse(j), i);
      }
    }
    // numArray is returned as it is, and nothing in this method writes to it.
    return numArray;
  }

    public override Transform[] GetCurHouse(int indexHouse)
  {
    //三行三列九宫
    Transform[] tempHouse = new Transform[sizeOfSudoku];
    // An index outside 0 to 8 matches no case and returns the new array of sizeOfSudoku null
    // entries made above.
    switch (indexHouse)
    {
      case 0:
        tempHouse = typeArray.firstHouse;
        break;
      case 1:
        tempHouse = typeArray.secondHouse;
        break;
      case 2:
        tempHouse = typeArray.thirdHouse;
        break;
      case 3:
        tempHouse = typeArray.fourthHouse;
        break;
      case 4:
        tempHouse = typeArray.fifthHouse;
        break;
      case 5:
        tempHouse = typeArray.sixthHouse;
        break;
      case 6:
        tempHouse = typeArray.seventhHouse;
        break;
      case 7:
        tempHouse = typeArray.eighthHouse;
        break;
      case 8:
        tempHouse = typeArray.ninthHouse;
        break;
    }
    return tempHouse;
  }

  public override int[] GetCurHouseNumber(int indexHouse)
  {
    int[] tempHouse = new int[sizeOfSudoku];
    // An unmatched index returns all zeros, which reads the same as a house whose cells are all
    // blank.
    switch (indexHouse)
    {
      case 0:
        tempHouse = GetNums(typeArray.firstHouse);
        break;
      case 1:
        tempHouse = GetNums(typeArray.secondHouse);
        break;
      case 2:
        tempHouse = GetNums(typeArray.thirdHouse);
        break;
      case 3:
        tempHouse = GetNums(typeArray.fourthHouse);
        break;
      case 4:
        tempHouse = GetNums(typeArray.fifthHouse);
        break;
      case 5:
        tempHouse = GetNums(typeArray.sixthHouse);
        break;
      case 6:
        tempHouse = GetNums(typeArray.seventhHouse);
        break;
      case 7:
        tempHouse = GetNums(typeArray.eighthHouse);
        break;
      case 8:
        tempHouse = GetNums(typeArray.ninthHouse);
        break;
    }
    return tempHouse;
  }

  private int[] GetNums(Transform[] trans)
  {
    int[] tempNums = new int[sizeOfSudoku];
    for (int i = 0; i < tempNums.Length; i++)
    {
      // Blank text becomes 0; any other text goes to int.Parse, which throws a FormatException if
      // the text is not a whole number.
      if (trans[i].GetComponentInChildren<Text>().text == string.Empty)
      {
        tempNums[i] = 0;//虽然是0，但是跟null的区别由监测空switch控制
      }
      else
      {
        tempNums[i] = int.Parse(trans[i].GetComponentInChildren<Text>().text);
      }
    }
    return tempNums;
  }

  // Start is called before the first frame update
  protected override void Start()
  {
    base.Start();
  }
}
