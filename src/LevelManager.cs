using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelManager : Singleton<LevelManager>
{
  public SudokuType curType = SudokuType.Sudoku9X9;
  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }
  /// <summary>
  /// 重置关卡
  /// </summary>
  public void ResetLevel()
  {
    GameDateManager.CurSudokuLevel(curType) = 1;
  }

  /// <summary>
  /// 下一个关卡
  /// </summary>
  public void LastLevel()
  {
    // The level of curType moves on, and stops at that type's maximum.
    if (GameDateManager.CurSudokuLevel(curType) < GameDateManager.MaxLevelOf(curType))
    {
      GameDateManager.CurSudokuLevel(curType)++;
    }
  }

  /// <summary>
  /// 下一个关卡类型
  /// </summary>
  public void LastType()
  {
    curType = curType == SudokuType.SudokuMulti ? SudokuType.Sudoku4X4 : curType + 1;
  }

  /// <summary>
  /// 选择关卡
  /// </summary>
  /// <param name="level"></param>
  public void SelectLevel(int level)
  {
    // Picking the level already current leaves the data untouched.
    if (level == GameDateManager.CurSudokuLevel(curType))
    {
      return;
    }
    GameDateManager.CurSudokuLevel(curType) = level;

  }
  /// <summary>
  /// 选择关卡类型
  /// </summary>
  /// <param name="type"></param>
  public void SelectType(SudokuType type)
  {
    // Choosing the type already selected returns early, so only a real change reaches the
    // assignment below.
    if (type == curType)
    {
      return;
    }
    //如果不相同，进入
    curType = type;
  }

}
