/// <summary>
/// 游戏界面管理：操作面板（数字输入）、过关窗口和通关窗口
/// </summary>
public class GameUIManager : Singleton<GameUIManager>
{
    /// <summary>
    /// Each window must be set before its Show method runs. Each Show method only turns its own
    /// window's GameObject active and leaves the other windows as they are.
    /// </summary>
    public UIWindow operationPanel;
    public UIWindow finishLevelWindow;
    public UIWindow gameSucceedWindow;

    /// <summary>
    /// 显示操作面板
    /// </summary>
    public void ShowOperationPanel()
    {
        operationPanel.ShowCurWindow();
    }

    /// <summary>
    /// 显示过关窗口
    /// </summary>
    public void ShowFinishLevelWindow()
    {
        finishLevelWindow.ShowCurWindow();
    }

    /// <summary>
    /// 显示通关窗口
    /// </summary>
    public void ShowGameSucceedWindow()
    {
        gameSucceedWindow.ShowCurWindow();
    }
}
