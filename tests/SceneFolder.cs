/*
 * Helps tests reach a board in a known state. StartScene saves a level and loads the whole scene.
 * Generated builds a separate scene and runs the board's setup by hand, in the order Initialize,
 * AddHouse, CreateSudoku, to read the full grid before any cell is blanked. GeneratedAt, Blanked
 * and SetText then check or fill cells of a started board against that grid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads the example's scene of a variant at a level written to the save file.
/// </summary>
public class SceneFolder : SaveFolder
{
    protected static SudokuScene StartScene(SudokuType type, int level)
    {
        // The level is written to the save file before Load, so it is already there when Load
        // sends Start to the scene's objects.
        GameDateManager.CurSudokuLevel(type) = level;
        GameDateManager.SaveDataWithFile();
        return SudokuScene.Load(type);
    }

    /// <summary>
    /// The board's generated numbers before any cell is blanked, from a scene of its own.
    /// </summary>
    protected static int[,] Generated(SudokuType type)
    {
        Sudoku board = SudokuScene.Build(type).board;
        board.Initialize();
        ((HouseInterface)board).AddHouse();
        board.CreateSudoku();
        int[,] numbers = new int[board.sizeOfSudoku, board.sizeOfSudoku];
        for (int r = 0; r < board.sizeOfSudoku; r++)
        {
            for (int c = 0; c < board.sizeOfSudoku; c++)
            {
                numbers[r, c] = board.GetCurPanelNumber(board.totalArray[r, c]);
            }
        }
        return numbers;
    }

    protected static int GeneratedAt(int[,] generated, Transform cell)
    {
        // Looks the cell up by the row and column that its NumPanelData holds, not by its position
        // in the hierarchy.
        return generated[cell.GetComponent<NumPanelData>().indexOfRow, cell.GetComponent<NumPanelData>().indexOfColumn];
    }

    protected static List<Transform> Blanked(Sudoku board)
    {
        List<Transform> blanked = new List<Transform>();
        foreach (Transform cell in board.numPanelList)
        {
            if (cell.GetComponent<NumPanelData>().numDataType == NumDataType.None)
            {
                blanked.Add(cell);
            }
        }
        return blanked;
    }

    protected static void SetText(Transform cell, int number)
    {
        // Zero writes an empty text, the way a blank cell reads.
        cell.GetComponentInChildren<Text>().text = number == 0 ? string.Empty : number.ToString();
    }
}
