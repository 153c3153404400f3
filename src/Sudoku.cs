/*
 * Maps the child panels of numPanelParent onto a square grid of Transforms, then reads and checks
 * the numbers shown in their Text children. Initialize must run first: it fills the panel list and
 * the grid and tags each panel with its row and column, and every later lookup reads those back.
 * The row and column getters copy one line of the grid, and the number getters turn its texts into
 * ints, with an empty text read as 0. The clash and placement checks compare a cell with its row,
 * column and house through those getters, and the house getters here return only nulls and zeros.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Sudoku : MonoBehaviour
{
    public Transform numPanelParent;
    /// <summary>
    /// Grid of panels indexed [row, column], each side sizeOfSudoku long; it is filled only by
    /// Initialize.
    /// </summary>
    protected Transform[,] mTotalArray;
    protected int[,] numArray;
    /// <summary>
    /// Panels in child order; Initialize appends to it without clearing, so it is meant to be
    /// filled once.
    /// </summary>
    protected List<Transform> mNumPanelList = new List<Transform>();
    [SerializeField]
    protected int mSizeOfSudoku = 2;

    public List<Transform> numPanelList
    {
        get
        {
            return this.mNumPanelList;
        }
    }
    public Transform[,] totalArray
    {
        get
        {
            return this.mTotalArray;
        }
    }
    public int sizeOfSudoku
    {
        get
        {
            return this.mSizeOfSudoku;
        }
    }
    protected virtual void Start()
    {

    }
    protected virtual void Update()
    {
        
    }
    /// <summary>
    /// 初始化数独面板
    /// </summary>
    public void Initialize()
    {
        int len = numPanelParent.childCount;
        for (int i = 0; i < len; i++)
        {
            mNumPanelList.Add(numPanelParent.GetChild(i));
        }
        // The child count must equal the side squared: with the default side of 2 that is 4
        // children, and any other count stops here with the grid left unset. A second call appends
        // the children again and doubles the count, so it also stops here.
        if (mNumPanelList == null || mNumPanelList.Count != mSizeOfSudoku * mSizeOfSudoku)
        {
            Debug.LogError("The NumberPanel is null!");
            return;
        }
        mTotalArray = new Transform[mSizeOfSudoku, mSizeOfSudoku];
        if (mTotalArray == null)
        {
            Debug.LogError("The TotalArray is null!");
            return;
        }
        // indexOfList walks the list in row-major order: with a side of 9, list entry 10 lands at
        // row 1, column 1, since 10 = 1 * 9 + 1.
        int indexOfList = 0;
        for (int i = 0; i < mSizeOfSudoku; i++)
        {
            for (int j = 0; j < mSizeOfSudoku; j++, indexOfList++)
            {
                mTotalArray[i, j] = mNumPanelList[indexOfList];
                // Each panel gets a NumPanelData holding its row and column, which the line and
                // clash methods read back; the house index is not set here.
                NumPanelData data = mTotalArray[i, j].gameObject.AddComponent<NumPanelData>();
                data.indexOfRow = i;
                data.indexOfColumn = j;
                // Texts start empty, which the number getters in this class read as 0.
                mTotalArray[i, j].GetComponentInChildren<Text>().text = string.Empty;
            }
        }
    }
    /// <summary>
    /// 生成数独
    /// </summary>
    /// <returns></returns>
    public virtual int[,] CreateSudoku()
    {
        // Virtual; the base returns the numArray field as it stands.
        return this.numArray;
    }
    /// <summary>
    /// 判断Grid是否符合标准
    /// </summary>
    /// <returns></returns>
    public bool CanPlacedSingle(Transform[] trans, int numPlaced)
    {
        int[] array = new int[trans.Length];
        // Every panel in trans must show a number, since each text goes through int.Parse.
        for (int i = 0; i < trans.Length; i++)
        {
            array[i] = int.Parse(trans[i].GetComponentInChildren<Text>().text);
        }
        // An empty trans gives false; otherwise the result is true only when no entry equals
        // numPlaced.
        if (array == null || array.Length <= 0)
        {
            return false;
        }
        else
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (numPlaced == array[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// 判断目标格子是否符合基本常规数独要求
    /// </summary>
    /// <param name="trans"></param>
    /// <returns></returns>
    public virtual bool CanPlacedSingle(Transform trans)
    {
        // An empty target is read as 10, so it does not match the 0 that the number getters give
        // for empty peers; any other text is parsed.
        int numPlaced = trans.GetComponentInChildren<Text>().text == string.Empty? 10 : int.Parse(trans.GetComponentInChildren<Text>().text);
        // One index i walks the column, the row and the house together, each sizeOfSudoku cells
        // long. The target is skipped by comparing Transforms, so only a peer with the same number
        // fails the check.
        for (int i = 0; i < this.sizeOfSudoku; i++)//不允许列内、行内、宫内出现重复数据
        {
            if (GetCurColumn(trans.GetComponent<NumPanelData>().indexOfColumn)[i] != trans && this.GetCurColumnNumber(trans.GetComponent<NumPanelData>().indexOfColumn)[i] == numPlaced)
            {
                return false;
            }
            if (GetCurRow(trans.GetComponent<NumPanelData>().indexOfRow)[i] != trans && GetCurRowNumber(trans.GetComponent<NumPanelData>().indexOfRow)[i] == numPlaced)
            {
                return false;
            }
            // With the base GetCurHouse and GetCurHouseNumber the entries are null and 0, so this
            // test fails only through a subclass override or a target reading 0.
            if (GetCurHouse(trans.GetComponent<NumPanelData>().indexOfHouse)[i] != trans && GetCurHouseNumber(trans.GetComponent<NumPanelData>().indexOfHouse)[i] == numPlaced)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 获取冲突面板
    /// </summary>
    /// <returns></returns>
    public List<Transform> GetClashPanel(Transform[] trans, int numPlaced)
    {
        List<Transform> clashPanel = new List<Transform>();
        // Each panel in trans must hold a number, as its text is parsed; the result lists the
        // panels equal to numPlaced in trans order, and it is empty when none match.
        for (int i = 0; i < trans.Length; i++)
        {
            int tempNum = int.Parse(trans[i].GetComponentInChildren<Text>().text);
            if (numPlaced == tempNum )
            {
                clashPanel.Add(trans[i]);
            }
        }
        return clashPanel;
    }
    /// <summary>
    /// 获取冲突面板
    /// </summary>
    /// <returns></returns>
    public List<Transform> GetClashPanel(Transform targetPanel, int numPlaced)
    {
        List<Transform> clashPanel = new List<Transform>();

        // Peers of targetPanel in its column, row and house that read numPlaced are collected, and
        // the Contains test keeps a cell that is in both the row and the house from being listed
        // twice. The target itself is never listed. Empty peers read 0, so a numPlaced of 0 would
        // list every empty peer.
        for (int i = 0; i < this.sizeOfSudoku; i++)//不允许列内、行内、宫内出现重复数据
        {
            if (GetCurColumn(targetPanel.GetComponent<NumPanelData>().indexOfColumn)[i] != targetPanel && 
                GetCurColumnNumber(targetPanel.GetComponent<NumPanelData>().indexOfColumn)[i] == numPlaced && 
                !clashPanel.Contains(GetCurColumn(targetPanel.GetComponent<NumPanelData>().indexOfColumn)[i]))
            {
                clashPanel.Add(GetCurColumn(targetPanel.GetComponent<NumPanelData>().indexOfColumn)[i]);
            }
            if (GetCurRow(targetPanel.GetComponent<NumPanelData>().indexOfRow)[i] != targetPanel && 
                GetCurRowNumber(targetPanel.GetComponent<NumPanelData>().indexOfRow)[i] == numPlaced && 
                !clashPanel.Contains(GetCurRow(targetPanel.GetComponent<NumPanelData>().indexOfRow)[i]))
            {
                clashPanel.Add(GetCurRow(targetPanel.GetComponent<NumPanelData>().indexOfRow)[i]);
            }
            if (GetCurHouse(targetPanel.GetComponent<NumPanelData>().indexOfHouse)[i] != targetPanel && 
                GetCurHouseNumber(targetPanel.GetComponent<NumPanelData>().indexOfHouse)[i] == numPlaced && 
                !clashPanel.Contains(GetCurHouse(targetPanel.GetComponent<NumPanelData>().indexOfHouse)[i]))
            {
                clashPanel.Add(GetCurHouse(targetPanel.GetComponent<NumPanelData>().indexOfHouse)[i]);
            }
        }
        return clashPanel;
    }
    /// <summary>
    /// 获取冲突面板
    /// </summary>
    /// <returns></returns>
    public List<Transform> GetClashPanel(List<Transform> targetPanels)
    {
        List<Transform> clashPanel = new List<Transform>();

        // Each non-empty target is compared, by its own number, with its column, row and house. A
        // clash lists both the target and the peer, and the peer need not be in targetPanels. For
        // example, if targets A and B in one row both show 5, A's pass lists A and B, and B's pass
        // finds both already there.
        for (int j = 0; j < targetPanels.Count; j++)
        {
            for (int i = 0; i < this.sizeOfSudoku; i++)//不允许列内、行内、宫内出现重复数据
            {
                if (GetCurColumn(targetPanels[j].GetComponent<NumPanelData>().indexOfColumn)[i] != targetPanels[j] && 
                    targetPanels[j].GetComponentInChildren<Text>().text != string.Empty && 
                    GetCurColumnNumber(targetPanels[j].GetComponent<NumPanelData>().indexOfColumn)[i] == GetCurPanelNumber(targetPanels[j]))
                {
                    // The target and the peer are each added once, even when a cell clashes in
                    // several directions or with a peer that an earlier cell already listed.
                    if(!clashPanel.Contains(targetPanels[j]))
                        clashPanel.Add(targetPanels[j]);
                    if (!clashPanel.Contains(GetCurColumn(targetPanels[j].GetComponent<NumPanelData>().indexOfColumn)[i]))
                        clashPanel.Add(GetCurColumn(targetPanels[j].GetComponent<NumPanelData>().indexOfColumn)[i]);
                }
                if (GetCurRow(targetPanels[j].GetComponent<NumPanelData>().indexOfRow)[i] != targetPanels[j] && 
                    targetPanels[j].GetComponentInChildren<Text>().text != string.Empty && 
                    GetCurRowNumber(targetPanels[j].GetComponent<NumPanelData>().indexOfRow)[i] == GetCurPanelNumber(targetPanels[j]))
                {
                    if (!clashPanel.Contains(targetPanels[j]))
                        clashPanel.Add(targetPanels[j]);
                    if (!clashPanel.Contains(GetCurRow(targetPanels[j].GetComponent<NumPanelData>().indexOfRow)[i]))
                        clashPanel.Add(GetCurRow(targetPanels[j].GetComponent<NumPanelData>().indexOfRow)[i]);
                }
                if (GetCurHouse(targetPanels[j].GetComponent<NumPanelData>().indexOfHouse)[i] != targetPanels[j] && 
                    targetPanels[j].GetComponentInChildren<Text>().text != string.Empty && 
                    GetCurHouseNumber(targetPanels[j].GetComponent<NumPanelData>().indexOfHouse)[i] == GetCurPanelNumber(targetPanels[j]))
                {
                    if (!clashPanel.Contains(targetPanels[j]))
                        clashPanel.Add(targetPanels[j]);
                    if (!clashPanel.Contains(GetCurHouse(targetPanels[j].GetComponent<NumPanelData>().indexOfHouse)[i]))
                        clashPanel.Add(GetCurHouse(targetPanels[j].GetComponent<NumPanelData>().indexOfHouse)[i]);
                }
                
            }
        }
        
        return clashPanel;
    }
    #region 获取面板

    /// <summary>
    /// 根据行索引，获取这一行的格子
    /// </summary>
    /// <returns></returns>
    public Transform[] GetCurRow(int indexRow)
    {
        // Copies row indexRow out of the grid from left to right; indexRow must be below
        // sizeOfSudoku.
        Transform[] rows = new Transform[this.sizeOfSudoku];
        for (int i = 0; i < rows.Length; i++)
        {
            rows[i] = mTotalArray[indexRow, i];
        }
        return rows;
    }
    /// <summary>
    /// 根据列索引，获取这一列的格子
    /// </summary>
    /// <returns></returns>
    public Transform[] GetCurColumn(int indexColumn)
    {
        // Copies column indexColumn from top to bottom, with the same bound on the index.
        Transform[] columns = new Transform[this.sizeOfSudoku];
        for (int i = 0; i < columns.Length; i++)
        {
            columns[i] = mTotalArray[i, indexColumn];
        }
        return columns;
    }
    /// <summary>
    /// 根据行索引，获取这行的数列
    /// </summary>
    public int[] GetCurRowNumber(int indexRow)
    {
        // Same order as GetCurRow: an empty text gives 0 and any other text is parsed, so a
        // non-numeric text makes int.Parse throw.
        int[] rows = new int[this.sizeOfSudoku];
        for (int i = 0; i < rows.Length; i++)
        {
            if (mTotalArray[indexRow, i].GetComponentInChildren<Text>().text == string.Empty)
            {
                rows[i] = 0;
            }
            else
            {
                rows[i] = int.Parse(mTotalArray[indexRow, i].GetComponentInChildren<Text>().text);
            }
        }
        return rows;
    }
    /// <summary>
    /// 根据列索引，获取这列的数列
    /// </summary>
    /// <returns></returns>
    public int[] GetCurColumnNumber(int indexColumn)
    {
        int[] columns = new int[this.sizeOfSudoku];
        for (int i = 0; i < columns.Length; i++)
        {
            if (mTotalArray[i, indexColumn].GetComponentInChildren<Text>().text == string.Empty)
            {
                columns[i] = 0;
            }
            else
            {
                columns[i] = int.Parse(mTotalArray[i, indexColumn].GetComponentInChildren<Text>().text);
            }
        }
        return columns;
    }
    /// <summary>
    /// 获取当前格子的数字
    /// </summary>
    /// <returns></returns>
    public int GetCurPanelNumber(Transform target)
    {
        // An empty panel gives 0, the same value the row and column number getters use.
        int num = 0;
        if (target.GetComponentInChildren<Text>().text != string.Empty)
        {
            num = int.Parse(target.GetComponentInChildren<Text>().text);
        }
        return num;
    }
    /// <summary>
    /// 根据宫的索引，获取宫
    /// </summary>
    /// <param name="indexHouse"></param>
    /// <returns></returns>
    //获取对应房间(不符合row*column规则，由子类重写)
    public virtual Transform[] GetCurHouse(int indexHouse)
    {
        // The base house is an array of sizeOfSudoku nulls. Callers index it up to sizeOfSudoku,
        // so an override must return at least that many cells.
        Transform[] houses = new Transform[this.sizeOfSudoku];
        return houses;
    }
    /// <summary>
    /// 根据宫的索引，获取宫的数列
    /// </summary>
    public virtual int[] GetCurHouseNumber(int indexHouse)
    {
        // The base returns sizeOfSudoku zeros, so no house number matches anything but 0.
        int[] houses = new int[this.sizeOfSudoku];
        return houses;
    }
    #endregion

}
