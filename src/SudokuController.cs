/*
 * Drives play on a Sudoku grid held on the same GameObject: it blanks a random set of cells for
 * the level, writes the player's number into the selected cell and repaints cell backgrounds
 * through PanelTips. randomMaskList holds the blanked cells and errorList the cells currently in a
 * clash. The tip methods skip error cells, so errorList must be updated before the backgrounds are
 * cleared and repainted. After each entry the level is checked for completion, which opens a
 * window through GameUIManager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SudokuController : MonoBehaviour
{
    /// <summary>
    /// Both are found in Awake on this GameObject, and the other methods assume they are there.
    /// </summary>
    private Sudoku mSudoku;
    private PanelTips panelTips;
    /// <summary>
    /// Cells blanked by SetLevelGrade, the only cells the player may clear.
    /// </summary>
    private List<Transform> randomMaskList = new List<Transform>();
    /// <summary>
    /// Replaced by GetClashPanel results after each entry or deletion; the cells listed here keep
    /// their Error background through the other tips.
    /// </summary>
    private List<Transform> errorList = new List<Transform>();
    public Transform targetPanel;

    public Sudoku sudoku
    {
        get
        {
            return this.mSudoku;
        }
    }

    /// <summary>
    /// 输入新的数字，显示当前错误的数字和其他相关提示（列、行、内）
    /// </summary>
    /// <param name="num"></param>
    public void AddNum(int num)
    {
        // The order matters: ShowErrorTips refreshes errorList and paints errors, ClearAllBgTips
        // then resets every other cell, and only after that are the warning tips laid on top.
        targetPanel.GetComponentInChildren<Text>().text = num.ToString();
		ShowErrorTips(num);
        ClearAllBgTips();
        ShowWaringTips();
        CheckFinishCurLevel();
    } 
    /// <summary>
    /// 判断是否完成
    /// </summary>
    private void CheckFinishCurLevel()
    {
        // Any blank cell that is still empty means the level is not done; after that, every blank
        // must pass the row, column and house check.
        for (int i = 0; i < randomMaskList.Count; i++)
        {
            if (randomMaskList[i].GetComponentInChildren<Text>().text == string.Empty)
            {
                return;
            }
        }
        for (int i = 0; i < randomMaskList.Count; i++)
        {
            if (!mSudoku.CanPlacedSingle(randomMaskList[i]))
            {
                return;
            }
        }
		
		// The success window is shown only in Killer mode at or past its last level; every other
		// finish opens the level-finish window.
		if(GameDateManager.CurSudokuLevelKiller >= GameDateManager.MaxLevelOfKiller && 
           SudokuManager.Instance.sudokuType == SudokuType.SudokuKiller)
        {
            GameUIManager.Instance.ShowGameSucceedWindow();
        }
        else
        {
            GameUIManager.Instance.ShowFinishLevelWindow();
        }
    }
    /// <summary>
    /// 删除当前面板的数字（将当前面板的text清空）
    /// </summary>
    public void DeleteCurNum()
    {
        // Only blanked cells can be cleared, so a selected given cell keeps its number.
        if (randomMaskList.Contains(targetPanel))
        {
            targetPanel.GetComponentInChildren<Text>().text = string.Empty;
            // The clashes and tips are worked out again without the deleted number.
            errorList = mSudoku.GetClashPanel(randomMaskList);
            ClearAllBgTips();
            ShowWaringTips();
        }
    }
    /// <summary>
    /// 重置当前关卡（将新生成的面板text清空）
    /// </summary>
    public void ClearCurLevel()
    {
        for (int i = 0; i < randomMaskList.Count; i++)
        {
            randomMaskList[i].GetComponentInChildren<Text>().text = string.Empty;
        }
        // With every entered number gone nothing clashes, and the tips are cleared.
        errorList.Clear();
        ClearAllBgTips();
    }

    public void SetTargetPanel(Transform targetPanel)
    {
        // Old highlights are cleared before the new target is set, while error cells stay marked.
        ClearAllBgTips();
        this.targetPanel = targetPanel;
        // Cells marked None are the blanked ones that the player fills: they show the operation
        // panel with the area highlight, and the other cells hide it.
        if (targetPanel.GetComponent<NumPanelData>().numDataType != NumDataType.None)
        {
            GameUIManager.Instance.operationPanel.HideCurWindow();
        }
        else
        {
            GameUIManager.Instance.ShowOperationPanel();
            ShowBgTips();
        }
        ShowWaringTips();
    }

/// <summary>
/// 显示与点击面板在同一行、列、内的面板
/// </summary>
    public void ShowBgTips()
    {
        if(null == targetPanel)
        {
            return;
        }
        Transform[] columns = mSudoku.GetCurColumn(targetPanel.GetComponent<NumPanelData>().indexOfColumn);
        Transform[] rows = mSudoku.GetCurRow(targetPanel.GetComponent<NumPanelData>().indexOfRow);
        Transform[] houses = mSudoku.GetCurHouse(targetPanel.GetComponent<NumPanelData>().indexOfHouse);
        // Cells in errorList keep their error colour; a cell that is in both the row and the
        // column, such as the target, is simply painted Area twice.
        for (int i = 0; i < mSudoku.sizeOfSudoku; i++)
        {
            if (!errorList.Contains(columns[i]))
            {
                panelTips.ShowBgTips(columns[i], TipsType.Area);
            }
            if (!errorList.Contains(rows[i]))
            {
                panelTips.ShowBgTips(rows[i], TipsType.Area);
            }
            if (!errorList.Contains(houses[i]))
            {
                panelTips.ShowBgTips(houses[i], TipsType.Area);
            }
        }
    }
    /// <summary>
    /// 在全部面板中显示与点击面板相同值的面板
    /// </summary>
    public void ShowWaringTips()
    {
        if (null == targetPanel)
        {
            return;
        }
		// With a number selected, every cell in the grid with the same text gets a Warning
		// background, the target included; an empty target marks only itself.
		if(targetPanel.GetComponentInChildren<Text>().text != string.Empty)
		{
			for (int i = 0; i < mSudoku.sizeOfSudoku; i++)
			{
				for (int j = 0; j < mSudoku.sizeOfSudoku; j++)
				{
					if (targetPanel.GetComponentInChildren<Text>().text == mSudoku.totalArray[i, j].GetComponentInChildren<Text>().text &&
						!errorList.Contains(mSudoku.totalArray[i, j]))
					{
						panelTips.ShowBgTips(mSudoku.totalArray[i, j], TipsType.Warning);
					}
				}
			}
		}
		else if (!errorList.Contains(targetPanel))
        {
            panelTips.ShowBgTips(targetPanel, TipsType.Warning);
        }
    }

    public void ShowErrorTips(int num)
    {
        // errorList is refreshed over all blanked cells even when the new number has no clash, so
        // clashes that an overwrite removed drop out of the list.
        errorList = mSudoku.GetClashPanel(randomMaskList);
        // Error backgrounds are painted only when num clashes with a peer of the target.
        if(mSudoku.GetClashPanel(targetPanel, num).Count < 1)
        {
            return;
        }
        for (int i = 0; i < errorList.Count; i++)
        {
            panelTips.ShowBgTips(errorList[i], TipsType.Error);
        }
    }

    /// <summary>
    /// 清空所有非冲突面板的背景
    /// </summary>
    public void ClearAllBgTips()
    {
        // Every cell not in errorList goes back to the Empty background, so errors stay visible.
        for (int i = 0; i < mSudoku.sizeOfSudoku; i++)
        {
            for (int j = 0; j < mSudoku.sizeOfSudoku; j++)
            {
                if (errorList.Contains(mSudoku.totalArray[i, j]))
                {
                    continue;
                }
                panelTips.ShowBgTips(mSudoku.totalArray[i, j], TipsType.Empty);
            }
        }
    }
    /// <summary>
    /// 设置当前等级对应的难度（以缺省值内容为基准制定难度）
    /// </summary>
    /// <param name="level"></param>
    public void SetLevelGrade(int level)
    {
		// The level number becomes a count of cells to blank: Killer or Diagonal gives 20 + 2 *
		// level, e.g. 26 at level 3, and 9X9 gives 10 + 2 * level, e.g. 16 at level 3. Any other
		// type uses level as it is.
		if(SudokuManager.Instance.sudokuType == SudokuType.SudokuKiller || 
           SudokuManager.Instance.sudokuType == SudokuType.SudokuDiagonal)
		{
			level = 20 + level * 2;
		}
		if(SudokuManager.Instance.sudokuType == SudokuType.Sudoku9X9)
        {
            level = 10 + level * 2;
        }
		
		
        // Random indices are drawn until enough distinct cells are taken, and a draw that hits a
        // taken cell adds nothing. Cells already in the list count toward the total, the total
        // must not exceed sizeOfSudoku squared or the loop cannot end, and numPanelList must be
        // filled by Sudoku.Initialize first.
        while (randomMaskList.Count < level)
        {
            int temp = UnityEngine.Random.Range(0, mSudoku.sizeOfSudoku * mSudoku.sizeOfSudoku);
            if (randomMaskList.Contains(mSudoku.numPanelList[temp]))
            {
                temp = UnityEngine.Random.Range(0, mSudoku.sizeOfSudoku * mSudoku.sizeOfSudoku);
            }
            else
            {
                randomMaskList.Add(mSudoku.numPanelList[temp]);
            }
        }
        for (int i = 0; i < randomMaskList.Count; i++)
        {
            // Blanked cells lose their text and are marked None, which SetTargetPanel uses to open
            // the operation panel for them.
            randomMaskList[i].GetComponentInChildren<Text>().text = string.Empty;
            randomMaskList[i].GetComponent<NumPanelData>().numDataType = NumDataType.None;
        }
    }

    private void Awake()
    {
        mSudoku = GetComponent<Sudoku>();
        panelTips = GetComponent<PanelTips>();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            
        }
    }
}
