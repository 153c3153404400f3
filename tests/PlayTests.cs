/*
 * Plays started scenes through the SudokuController as a player would. Results are judged only by
 * what a player sees: the active flags of the three windows, and cell colours decoded by
 * SudokuScene.TipOf. FillBlanks selects each cell that Blanked returns and enters the digit that
 * GeneratedAt holds for it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : SceneFolder
{
    private static void FillBlanks(SudokuScene scene, int[,] generated)
    {
        foreach (Transform cell in Blanked(scene.board))
        {
            scene.controller.SetTargetPanel(cell);
            scene.controller.AddNum(GeneratedAt(generated, cell));
        }
    }

    /// <summary>
    /// Joins the row, column and house and drops the cell itself. Overlaps are kept, so a board of
    /// nine yields 24 entries for 20 distinct cells; Assert.All and Contains are unaffected.
    /// </summary>
    private static List<Transform> Peers(Sudoku board, Transform cell)
    {
        NumPanelData data = cell.GetComponent<NumPanelData>();
        return board.GetCurRow(data.indexOfRow).Concat(board.GetCurColumn(data.indexOfColumn))
            .Concat(board.GetCurHouse(data.indexOfHouse)).Where(peer => peer != cell).ToList();
    }

    [Fact]
    public void Select_ABlankShowsTheInputAndPaintsItsArea_AGivenCellHidesTheInput()
    {
        SudokuScene scene = StartScene(SudokuType.Sudoku9X9, 1);
        Transform blank = Blanked(scene.board)[0];

        // Selecting a blank shows the number input and paints every row, column and house peer
        // Area.
        scene.controller.SetTargetPanel(blank);

        Assert.True(scene.ui.operationPanel.gameObject.activeSelf);
        Assert.All(Peers(scene.board, blank), peer => Assert.Equal(TipsType.Area, SudokuScene.TipOf(peer)));

        // Any cell that is not in Blanked counts as given, and selecting it hides the input again.
        scene.controller.SetTargetPanel(scene.board.numPanelList.First(cell => !Blanked(scene.board).Contains(cell)));

        Assert.False(scene.ui.operationPanel.gameObject.activeSelf);
    }

    [Fact]
    public void Enter_ARightNumberWarnsItsTwins_AClashPaintsBothCellsError()
    {
        int[,] generated = Generated(SudokuType.Sudoku9X9);
        SudokuScene scene = StartScene(SudokuType.Sudoku9X9, 1);
        Transform blank = Blanked(scene.board)[0];
        scene.controller.SetTargetPanel(blank);

        scene.controller.AddNum(GeneratedAt(generated, blank));

        // A correct digit paints every cell that holds that digit Warning, the entered cell
        // included.
        Assert.All(scene.board.numPanelList.Where(cell => scene.board.GetCurPanelNumber(cell) == GeneratedAt(generated, blank)),
            cell => Assert.Equal(TipsType.Warning, SudokuScene.TipOf(cell)));

        // Any peer that holds a digit gives a sure clash.
        Transform peer = Peers(scene.board, blank).First(cell => scene.board.GetCurPanelNumber(cell) != 0);
        scene.controller.AddNum(scene.board.GetCurPanelNumber(peer));

        Assert.Equal(TipsType.Error, SudokuScene.TipOf(blank));
        Assert.Equal(TipsType.Error, SudokuScene.TipOf(peer));
        // A clash must not count as finishing.
        Assert.False(scene.ui.finishLevelWindow.gameObject.activeSelf);

        // Entering the right digit over the wrong one clears every Error.
        scene.controller.AddNum(GeneratedAt(generated, blank));

        Assert.DoesNotContain(scene.board.numPanelList, cell => SudokuScene.TipOf(cell) == TipsType.Error);
    }

    [Fact]
    public void Enter_TwoBlanksThatClashWithTheSameGivenCell_PaintsAllThreeError()
    {
        SudokuScene scene = StartScene(SudokuType.Sudoku9X9, 20);
        List<Transform> blanked = Blanked(scene.board);
        // Finds a given cell with one blank in its row and one in its column. The two blanks share
        // no row, column or house, so each clashes only with the given cell. First throws if level
        // 20 has no such triple.
        Transform[] clash = (from given in scene.board.numPanelList.Except(blanked)
                             let data = given.GetComponent<NumPanelData>()
                             from first in scene.board.GetCurRow(data.indexOfRow).Intersect(blanked)
                             from second in scene.board.GetCurColumn(data.indexOfColumn).Intersect(blanked)
                             where !Peers(scene.board, first).Contains(second)
                             select new[] { first, second, given }).First();
        // Every cell is emptied, so only the planted 5s can clash.
        foreach (Transform cell in scene.board.numPanelList)
        {
            SetText(cell, 0);
        }
        SetText(clash[2], 5);

        scene.controller.SetTargetPanel(clash[0]);
        scene.controller.AddNum(5);
        scene.controller.SetTargetPanel(clash[1]);
        scene.controller.AddNum(5);

        // The given cell must still be Error after the second entry.
        Assert.All(clash, cell => Assert.Equal(TipsType.Error, SudokuScene.TipOf(cell)));
    }

    [Theory]
    [InlineData(SudokuType.Sudoku4X4)]
    [InlineData(SudokuType.Sudoku6X6)]
    [InlineData(SudokuType.Sudoku9X9)]
    [InlineData(SudokuType.SudokuDiagonal)]
    [InlineData(SudokuType.SudokuJigsaw)]
    [InlineData(SudokuType.SudokuKiller)]
    public void Enter_EveryBlankFilledRightly_ShowsTheFinishWindow(SudokuType type)
    {
        int[,] generated = Generated(type);
        // Level 2 is played for each of the six types that SudokuScene can build.
        SudokuScene scene = StartScene(type, 2);

        FillBlanks(scene, generated);

        Assert.True(scene.ui.finishLevelWindow.gameObject.activeSelf);
        Assert.False(scene.ui.gameSucceedWindow.gameObject.activeSelf);
    }

    [Fact]
    public void Enter_TheKillersLastLevelFinished_ShowsTheGameWonWindow()
    {
        int[,] generated = Generated(SudokuType.SudokuKiller);
        // On the killer's last level, the won window appears instead of the finish window.
        SudokuScene scene = StartScene(SudokuType.SudokuKiller, GameDateManager.MaxLevelOfKiller);

        FillBlanks(scene, generated);

        Assert.True(scene.ui.gameSucceedWindow.gameObject.activeSelf);
        Assert.False(scene.ui.finishLevelWindow.gameObject.activeSelf);
    }

    [Fact]
    public void Enter_AKillerCageWhoseSumNoLongerMatches_DoesNotFinish()
    {
        int[,] generated = Generated(SudokuType.SudokuKiller);
        SudokuScene scene = StartScene(SudokuType.SudokuKiller, 1);
        Transform blank = Blanked(scene.board)[0];
        SudokuKillerDottedLineGrid cage = scene.cages[blank.GetComponent<NumPanelData>().indexOfDottedLineGrid];
        // Raises the sum of the first blank's cage by one, say 15 to 16, so the right digits miss
        // it. indexOfDottedLineGrid must match the order of scene.cages.
        cage.sumText.text = (int.Parse(cage.sumText.text) + 1).ToString();

        FillBlanks(scene, generated);

        Assert.False(scene.ui.finishLevelWindow.gameObject.activeSelf);
    }

    [Fact]
    public void Diagonal_RefusesADigitThatStandsElsewhereOnTheCellsDiagonal()
    {
        Sudoku board = StartScene(SudokuType.SudokuDiagonal, 1).board;
        CanPlacedPanel panel = (CanPlacedPanel)board;
        foreach (Transform cell in board.numPanelList)
        {
            SetText(cell, 0);
        }
        // [8, 7] lies on neither diagonal and shares no row, column or box with [0, 0], so this 5
        // blocks nothing.
        SetText(board.totalArray[8, 7], 5);
        Assert.True(panel.CanPlacedCurPanel(board.totalArray[0, 0], 5));
        SetText(board.totalArray[0, 0], 5);
        SetText(board.totalArray[0, 8], 6);
        Assert.True(board.CanPlacedSingle(board.totalArray[0, 0]));
        Assert.True(board.CanPlacedSingle(board.totalArray[0, 8]));

        // [8, 8] shares the main diagonal with [0, 0], and [8, 0] shares the anti-diagonal with
        // [0, 8], so both pairs now clash.
        SetText(board.totalArray[8, 8], 5);
        SetText(board.totalArray[8, 0], 6);

        Assert.False(board.CanPlacedSingle(board.totalArray[0, 0]));
        Assert.False(board.CanPlacedSingle(board.totalArray[0, 8]));
        Assert.False(panel.CanPlacedCurPanel(board.totalArray[4, 4], 5));
        // [4, 4] and [3, 5] share no row, column or box with any placed digit, so only their
        // diagonals refuse 5 and 6.
        Assert.False(panel.CanPlacedCurPanel(board.totalArray[3, 5], 6));
    }

    [Fact]
    public void Delete_ClearsABlankedCell_AndLeavesAGivenOne()
    {
        SudokuScene scene = StartScene(SudokuType.Sudoku9X9, 1);
        Transform blank = Blanked(scene.board)[0];
        Transform given = scene.board.numPanelList.First(cell => scene.board.GetCurPanelNumber(cell) != 0);
        scene.controller.SetTargetPanel(blank);
        // Any digit will do here; 4 need not be right.
        scene.controller.AddNum(4);

        scene.controller.DeleteCurNum();
        scene.controller.SetTargetPanel(given);
        int number = scene.board.GetCurPanelNumber(given);
        // Delete on a given cell leaves its digit.
        scene.controller.DeleteCurNum();

        Assert.Equal(0, scene.board.GetCurPanelNumber(blank));
        Assert.Equal(number, scene.board.GetCurPanelNumber(given));
    }

    [Fact]
    public void Clear_EmptiesEveryBlankedCell()
    {
        int[,] generated = Generated(SudokuType.Sudoku6X6);
        SudokuScene scene = StartScene(SudokuType.Sudoku6X6, 4);
        FillBlanks(scene, generated);

        // Clear empties only the blanked cells; given cells keep their generated digits.
        scene.controller.ClearCurLevel();

        Assert.All(scene.board.numPanelList, cell => Assert.Equal(
            Blanked(scene.board).Contains(cell) ? 0 : GeneratedAt(generated, cell), scene.board.GetCurPanelNumber(cell)));
    }
}
