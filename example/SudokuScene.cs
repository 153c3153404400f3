using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part in place of a Unity scene: builds the objects of a variant's scene in
/// code, sets their serialized fields the way the engine's loader does, and sends them Start.
/// </summary>
public class SudokuScene
{
    /// <summary>
    /// The background colour that PanelTips holds for each TipsType, in the enum's order.
    /// </summary>
    public static readonly Color[] tipsColors =
    {
        new Color(1f, 1f, 1f, 1f),
        new Color(0.8f, 0.9f, 1f, 1f),
        new Color(1f, 0.9f, 0.5f, 1f),
        new Color(1f, 0.4f, 0.4f, 1f)
    };

    /// <summary>
    /// The nine regions of the jigsaw board, one digit a cell.
    /// </summary>
    private static readonly string[] jigsawMap =
    {
        "001112222",
        "000011122",
        "003111522",
        "303444552",
        "333444555",
        "333444585",
        "666777885",
        "666778888",
        "666777788"
    };

    /// <summary>
    /// The boards fill each house digit by digit, taking the first cell that fits and never going
    /// back, so the order of a house's cells decides the grid: in row order some cells of a board
    /// of nine stay blank, and a blanked one of them may fit no digit. So each house of nine lists
    /// its cells in the order of their digits here, a grid that keeps every rule of the boards of
    /// nine (the diagonals and the jigsaw's regions too).
    /// </summary>
    private static readonly string[] fillOrder =
    {
        "249368715",
        "356971824",
        "781542639",
        "512783496",
        "467195283",
        "893426571",
        "928614357",
        "675839142",
        "134257968"
    };

    private static readonly string[] houseNames =
    {
        "firstHouse", "secondHouse", "thirdHouse", "fourthHouse", "fifthHouse",
        "sixthHouse", "seventhHouse", "eighthHouse", "ninthHouse"
    };

    public SudokuType sudokuType;
    public Sudoku board;
    public SudokuController controller;
    public GameUIManager ui;
    public SudokuKillerDottedLineGrid[] cages = new SudokuKillerDottedLineGrid[0];
    private readonly List<GameObject> mObjects = new List<GameObject>();

    /// <summary>
    /// Builds and starts the scene of a variant; null for a variant that has no board here.
    /// </summary>
    public static SudokuScene Load(SudokuType type)
    {
        SudokuScene scene = Build(type);
        if (scene != null)
        {
            scene.Start();
        }
        return scene;
    }

    /// <summary>
    /// Builds the scene of a variant as the engine loads it, up to Awake.
    /// </summary>
    public static SudokuScene Build(SudokuType type)
    {
        SudokuScene scene = new SudokuScene();
        scene.sudokuType = type;
        GameObject boardObject = scene.NewObject(null);
        switch (type)
        {
            case SudokuType.Sudoku4X4:
                scene.board = boardObject.AddComponent<Sudoku4X4>();
                break;
            case SudokuType.Sudoku6X6:
                scene.board = boardObject.AddComponent<Sudoku6X6>();
                break;
            case SudokuType.Sudoku9X9:
                scene.board = boardObject.AddComponent<Sudoku9X9>();
                break;
            case SudokuType.SudokuDiagonal:
                scene.board = boardObject.AddComponent<SudokuDiagonal>();
                break;
            case SudokuType.SudokuJigsaw:
                scene.board = boardObject.AddComponent<SudokuJigsaw>();
                break;
            case SudokuType.SudokuKiller:
                scene.board = boardObject.AddComponent<SudokuKiller>();
                break;
            default:
                return null;
        }
        int size = type == SudokuType.Sudoku4X4 ? 4 : type == SudokuType.Sudoku6X6 ? 6 : 9;
        SetField(scene.board, "mSizeOfSudoku", size);

        // The cells, row by row, each an Image with a Text below it.
        GameObject parent = scene.NewObject(boardObject);
        scene.board.numPanelParent = parent.transform;
        List<Transform>[] houses = new List<Transform>[size];
        for (int h = 0; h < size; h++)
        {
            houses[h] = new List<Transform>();
        }
        Transform[,] cells = new Transform[size, size];
        for (int r = 0; r < size; r++)
        {
            for (int c = 0; c < size; c++)
            {
                GameObject cell = scene.NewObject(parent);
                cell.AddComponent<Image>().color = tipsColors[(int)TipsType.Empty];
                scene.NewObject(cell).AddComponent<Text>();
                cells[r, c] = cell.transform;
            }
        }
        List<int> order = Enumerable.Range(0, size * size).ToList();
        if (size == 9)
        {
            order = order.OrderBy(k => fillOrder[k / 9][k % 9]).ToList();
        }
        foreach (int k in order)
        {
            houses[HouseOf(type, k / size, k % size)].Add(cells[k / size, k % size]);
        }
        FieldInfo typeArrayField = scene.board.GetType().GetField("typeArray", BindingFlags.Instance | BindingFlags.NonPublic);
        object typeArray = Activator.CreateInstance(typeArrayField.FieldType);
        for (int h = 0; h < size; h++)
        {
            typeArray.GetType().GetField(houseNames[h]).SetValue(typeArray, houses[h].ToArray());
        }
        typeArrayField.SetValue(scene.board, typeArray);

        // The killer's cages: three cells of a row within a box, each with its sum text apart.
        if (type == SudokuType.SudokuKiller)
        {
            scene.cages = new SudokuKillerDottedLineGrid[27];
            for (int k = 0; k < scene.cages.Length; k++)
            {
                scene.cages[k] = new SudokuKillerDottedLineGrid();
                scene.cages[k].sumChild = new Transform[] { cells[k / 3, k % 3 * 3], cells[k / 3, k % 3 * 3 + 1], cells[k / 3, k % 3 * 3 + 2] };
                scene.cages[k].sumText = scene.NewObject(boardObject).AddComponent<Text>();
            }
            SetField(scene.board, "sudokuKillerDottedLineGrid", scene.cages);
        }

        PanelTips panelTips = boardObject.AddComponent<PanelTips>();
        string[] colorNames = { "emptyColor", "areaColor", "warningColor", "errorColor" };
        for (int t = 0; t < colorNames.Length; t++)
        {
            SetField(panelTips, colorNames[t], tipsColors[t]);
        }
        scene.controller = boardObject.AddComponent<SudokuController>();

        scene.ui = scene.NewObject(null).AddComponent<GameUIManager>();
        scene.ui.operationPanel = scene.NewWindow();
        scene.ui.finishLevelWindow = scene.NewWindow();
        scene.ui.gameSucceedWindow = scene.NewWindow();

        SudokuManager manager = scene.NewObject(null).AddComponent<SudokuManager>();
        manager.sudokuType = type;
        manager.sudokuController = scene.controller;
        return scene;
    }

    /// <summary>
    /// Sends Start to every object of the scene.
    /// </summary>
    public void Start()
    {
        foreach (GameObject gameObject in mObjects)
        {
            gameObject.SendMessage("Start");
        }
    }

    /// <summary>
    /// The tip that a cell's background shows.
    /// </summary>
    public static TipsType TipOf(Transform cell)
    {
        return (TipsType)Array.IndexOf(tipsColors, cell.GetComponent<Image>().color);
    }

    private static int HouseOf(SudokuType type, int r, int c)
    {
        switch (type)
        {
            case SudokuType.Sudoku4X4:
                return r / 2 * 2 + c / 2;
            case SudokuType.Sudoku6X6:
                return r / 2 * 2 + c / 3;
            case SudokuType.SudokuJigsaw:
                return jigsawMap[r][c] - '0';
            default:
                return r / 3 * 3 + c / 3;
        }
    }

    private static void SetField(object target, string name, object value)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (field != null)
            {
                field.SetValue(target, value);
                return;
            }
        }
    }

    private GameObject NewObject(GameObject parent)
    {
        GameObject gameObject = new GameObject();
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform);
        }
        mObjects.Add(gameObject);
        return gameObject;
    }

    private UIWindow NewWindow()
    {
        GameObject window = NewObject(null);
        window.SetActive(false);
        return window.AddComponent<UIWindow>();
    }
}
