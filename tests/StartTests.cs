/*
 * Starts a scene for each puzzle type at level 3 and checks the board it builds. Every row, column
 * and house, plus both diagonals for the diagonal type, must hold no repeated digit. Cells left
 * blank must match the expected count, and every other cell must show its generated value. For
 * each cage in the scene, the shown sum must equal the sum of its cells' generated values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : SceneFolder
{
    [Theory]
    [InlineData(SudokuType.Sudoku4X4, 3, 3)]
    [InlineData(SudokuType.Sudoku6X6, 3, 3)]
    [InlineData(SudokuType.Sudoku9X9, 3, 16)]
    [InlineData(SudokuType.SudokuDiagonal, 3, 26)]
    [InlineData(SudokuType.SudokuJigsaw, 3, 3)]
    [InlineData(SudokuType.SudokuKiller, 3, 26)]
    public void Start_GivesABoardThatBreaksNoRule_WithTheLevelsBlanks(SudokuType type, int level, int blanks)
    {
        int[,] generated = Generated(type);

        SudokuScene scene = StartScene(type, level);

        Sudoku board = scene.board;
        int size = board.sizeOfSudoku;
        List<Transform[]> units = new List<Transform[]>();
        // Each index adds one row, one column and one house, so a 9x9 board gives 27 units.
        for (int i = 0; i < size; i++)
        {
            units.Add(board.GetCurRow(i));
            units.Add(board.GetCurColumn(i));
            units.Add(board.GetCurHouse(i));
        }
        if (type == SudokuType.SudokuDiagonal)
        {
            units.Add(Enumerable.Range(0, size).Select(i => board.totalArray[i, i]).ToArray());
            // The anti-diagonal pairs row i with column size-1-i; on a 9x9 board, i = 0 gives cell
            // [0, 8].
            units.Add(Enumerable.Range(0, size).Select(i => board.totalArray[i, size - 1 - i]).ToArray());
        }
        foreach (Transform[] unit in units)
        {
            // Blank cells read as 0 and are dropped, so several blanks in one unit do not count as
            // repeats.
            int[] numbers = unit.Select(board.GetCurPanelNumber).Where(n => n != 0).ToArray();
            Assert.Equal(numbers.Length, numbers.Distinct().Count());
            Assert.Contains(unit, cell => GeneratedAt(generated, cell) != 0);
        }
        List<Transform> blanked = Blanked(board);
        Assert.Equal(blanks, blanked.Count);
        // A blanked cell must read 0, and any other cell must read exactly its generated value.
        Assert.All(board.numPanelList, cell => Assert.Equal(blanked.Contains(cell) ? 0 : GeneratedAt(generated, cell), board.GetCurPanelNumber(cell)));
        foreach (SudokuKillerDottedLineGrid cage in scene.cages)
        {
            // The sum is compared as text because the cage shows it as a string.
            Assert.Equal(cage.sumChild.Sum(cell => GeneratedAt(generated, cell)).ToString(), cage.sumText.text);
        }
    }
}
