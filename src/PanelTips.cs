/*
 * Sets a cell's Image colour to one of four serialized colours, picked by TipsType. Nothing else
 * records the tip, so the colour is the tip: SudokuScene.TipOf reads it back by matching the
 * colour table.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 格子背景提示：按提示类型给格子的背景上色
/// </summary>
public class PanelTips : MonoBehaviour
{
    [SerializeField]
    private Color emptyColor;
    [SerializeField]
    private Color areaColor;
    [SerializeField]
    private Color warningColor;
    [SerializeField]
    private Color errorColor;

    /// <summary>
    /// 显示格子的背景提示
    /// </summary>
    public void ShowBgTips(Transform panel, TipsType type)
    {
        Image image = panel.GetComponent<Image>();
        // Empty, and any value outside the three named cases, falls through to emptyColor.
        switch (type)
        {
            case TipsType.Area:
                image.color = areaColor;
                break;
            case TipsType.Warning:
                image.color = warningColor;
                break;
            case TipsType.Error:
                image.color = errorColor;
                break;
            default:
                image.color = emptyColor;
                break;
        }
    }
}
