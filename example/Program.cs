/*
 * Runs a text loop over one built scene. The first argument picks the SudokuType, or Sudoku9X9
 * when none is given. Each typed line is split into a command word and up to two integers, then
 * passed to the scene's SudokuController, the LevelManager or GameDateManager. Commands that only
 * change cells keep the scene. The other commands save where needed and rebuild the scene for
 * levelManager.curType, and then the board and the open windows are printed again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console example: loads the scene of a variant, prints the board, and routes typed
/// commands to the handlers that the scene's buttons would call.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed at start, and whenever a command word is unknown or its numbers fail the guards
    /// below.
    /// </summary>
    private const string usage = "commands: select R C | num N | delete | clear | next | level N | restart | type T | nexttype | reset | quit";
    /// <summary>
    /// Indexed by a TipsType value cast to int, so Empty, Area, Warning and Error print ' ', '-',
    /// '*' and '!'; the order must follow the enum and SudokuScene.tipsColors.
    /// </summary>
    private static readonly char[] tipMarks = { ' ', '-', '*', '!' };

    public static int Main(string[] args)
    {
        SudokuType type = SudokuType.Sudoku9X9;
        // With no argument the || short-circuits and type stays Sudoku9X9. A failed parse, or a
        // type with no board here such as Sudoku8X8, ends as null and the usage exit.
        // Enum.TryParse also takes numbers, so "3" loads Sudoku9X9.
        SudokuScene scene = args.Length == 0 || Enum.TryParse(args[0], out type) ? SudokuScene.Load(type) : null;
        if (scene == null)
        {
            Console.WriteLine("usage: dotnet run --project example -- [Sudoku4X4|Sudoku6X6|Sudoku9X9|SudokuDiagonal|SudokuJigsaw|SudokuKiller]");
            return 1;
        }
        // The LevelManager lives on across the reloads of the scene.
        LevelManager levelManager = new GameObject().AddComponent<LevelManager>();
        levelManager.curType = type;
        // AddComponent runs only Awake, so Start is sent by hand, after curType is set.
        levelManager.gameObject.SendMessage("Start");
        PrintCages(scene);
        Print(scene);
        Console.WriteLine(usage);

        string line;
        // Ends at end of input or on a line that is exactly quit after trimming; "quit now"
        // reaches the default case instead.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            int size = scene.board.sizeOfSudoku;
            int first;
            int second;
            // A missing or non-numeric word leaves 0, which fails every range guard below, so
            // "select 3" falls through to the usage text.
            int.TryParse(words.Length > 1 ? words[1] : string.Empty, out first);
            int.TryParse(words.Length > 2 ? words[2] : string.Empty, out second);
            // Cell commands clear this and reprint the same scene; every other command rebuilds
            // it.
            bool reload = true;
            switch (words[0])
            {
                case "select" when first >= 1 && first <= size && second >= 1 && second <= size:
                    // The typed numbers are one-based: "select 2 5" picks totalArray[1, 4].
                    scene.controller.SetTargetPanel(scene.board.totalArray[first - 1, second - 1]);
                    reload = false;
                    break;
                // Must stay ahead of the next num case: while the input window is hidden, any num,
                // in range or not, is refused here and the board is not reprinted.
                case "num" when !scene.ui.operationPanel.gameObject.activeSelf:
                    Console.WriteLine("the number input is hidden: select a blank cell first");
                    continue;
                case "num" when first >= 1 && first <= size:
                    scene.controller.AddNum(first);
                    reload = false;
                    break;
                case "delete":
                    scene.controller.DeleteCurNum();
                    reload = false;
                    break;
                case "clear":
                    scene.controller.ClearCurLevel();
                    reload = false;
                    break;
                case "next":
                    levelManager.LastLevel();
                    GameDateManager.SaveDataWithFile();
                    break;
                case "level" when first >= 1 && first <= GameDateManager.MaxLevelOf(levelManager.curType):
                    levelManager.SelectLevel(first);
                    GameDateManager.SaveDataWithFile();
                    break;
                case "restart":
                    levelManager.ResetLevel();
                    GameDateManager.SaveDataWithFile();
                    break;
                // Parses into the same local type, so a type with no board, such as SudokuMulti,
                // still reaches SelectType and is caught at the reload.
                case "type" when words.Length > 1 && Enum.TryParse(words[1], out type):
                    levelManager.SelectType(type);
                    break;
                case "nexttype":
                    levelManager.LastType();
                    break;
                case "reset":
                    GameDateManager.ResetData();
                    break;
                default:
                    Console.WriteLine(usage);
                    continue;
            }
            if (reload)
            {
                // The engine loads the scene again for the LevelManager's type.
                SudokuScene next = SudokuScene.Load(levelManager.curType);
                // Build returns null before it creates a SudokuManager. The old scene and its
                // SudokuManager.Instance therefore stay in use while curType already names the new
                // type.
                if (next == null)
                {
                    Console.WriteLine(levelManager.curType + " has no board in this example; choose another type");
                    continue;
                }
                scene = next;
                PrintCages(scene);
            }
            Print(scene);
        }
        return 0;
    }

    /// <summary>
    /// One row a line: each cell its digit or '.', then the mark of its background tip.
    /// </summary>
    private static void Print(SudokuScene scene)
    {
        Sudoku board = scene.board;
        // The level comes from SudokuManager.Instance, the manager whose Awake ran last, so it
        // belongs to the most recently built scene.
        Console.WriteLine(scene.sudokuType + ", level " + SudokuManager.Instance.GetCurLevel() + "  (tips: - row, column and house, * same number, ! clash)");
        Console.Write("   ");
        for (int c = 1; c <= board.sizeOfSudoku; c++)
        {
            Console.Write(" " + c + " ");
        }
        Console.WriteLine();
        for (int r = 0; r < board.sizeOfSudoku; r++)
        {
            Console.Write((r + 1).ToString().PadLeft(2) + " ");
            for (int c = 0; c < board.sizeOfSudoku; c++)
            {
                Transform cell = board.totalArray[r, c];
                // The digit lives on the cell's child Text; GetComponentInChildren checks the cell
                // first, then its children depth first.
                string text = cell.GetComponentInChildren<Text>().text;
                // Each cell prints three characters: a 7 with a Warning tip prints as " 7*", and
                // an empty Area cell as " .-".
                Console.Write(" " + (text == string.Empty ? "." : text) + tipMarks[(int)SudokuScene.TipOf(cell)]);
            }
            Console.WriteLine();
        }
        string windows = string.Empty;
        windows += scene.ui.operationPanel.gameObject.activeSelf ? " number input" : string.Empty;
        windows += scene.ui.finishLevelWindow.gameObject.activeSelf ? " level finished!" : string.Empty;
        windows += scene.ui.gameSucceedWindow.gameObject.activeSelf ? " game won!" : string.Empty;
        Console.WriteLine("windows shown:" + (windows == string.Empty ? " none" : windows));
    }

    /// <summary>
    /// The killer's cages: their cells (row, column) and sums.
    /// </summary>
    private static void PrintCages(SudokuScene scene)
    {
        // cages is an empty array unless the type is the killer, so other variants print nothing.
        for (int k = 0; k < scene.cages.Length; k++)
        {
            string cells = string.Empty;
            foreach (Transform cell in scene.cages[k].sumChild)
            {
                NumPanelData data = cell.GetComponent<NumPanelData>();
                // NumPanelData indices are zero-based, so the cell at [0, 2] prints as r1c3.
                cells += (cells == string.Empty ? "" : " ") + "r" + (data.indexOfRow + 1) + "c" + (data.indexOfColumn + 1);
            }
            // Each entry is padded to 28 characters and every third one (k = 2, 5, …) ends the
            // line, so 27 cages fill 9 lines.
            Console.Write("cage " + (cells + " = " + scene.cages[k].sumText.text).PadRight(28) + (k % 3 == 2 ? "\n" : ""));
        }
    }
}
