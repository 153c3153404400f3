using UnityEngine;

/// <summary>
/// 界面窗口：显示和隐藏
/// </summary>
public class UIWindow : MonoBehaviour
{
    /// <summary>
    /// 显示当前窗口
    /// </summary>
    public void ShowCurWindow()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 隐藏当前窗口
    /// </summary>
    public void HideCurWindow()
    {
        gameObject.SetActive(false);
    }
}
