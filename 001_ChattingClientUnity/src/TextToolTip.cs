/*
 * Places and sizes a tooltip label next to a parent UI object. A SetText overload stores the
 * parent, the camera that renders it and the text. Respotion then maps the parent's centre from
 * that camera into the tooltip camera held by ToolTipManager and sizes the widget to the parent
 * bounds plus the label. GetPivot then tries pivots until IsBound finds the label fully on screen.
 * SetText must run first, because Respotion reads m_parent and m_TargetUIcamera.
 */
using System;
using UnityEngine;

public class TextToolTip : MonoBehaviour
{
    enum Pivot
    {
        Right,
        Left,
        Bottom,
        Top,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        MAX,
    }

    const int MAX = 4;
    public static TextToolTip mInstance;

    public UILabel m_LabelText;

    GameObject m_parent;
    UICamera m_TargetUIcamera;

    public UIWidget widget;
    public UISprite m_Bg;

    UIPanel mPanel;
    Bounds mParentBounds;
    /// <summary>
    /// Reused buffer for the label's four corners, which IsBound turns into screen points in place.
    /// </summary>
    Vector3[] viewPosition = new Vector3[4];

    /// <summary>
    /// Finds the nearest UIPanel up the hierarchy on first use and caches it.
    /// </summary>
    UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
            }
            return mPanel;
        }
    }

    /// <summary>
    /// Uses font size 24 and takes the camera from the parent's ancestors, so the parent must sit
    /// under a UICamera.
    /// </summary>
    public void SetText(GameObject parent, string text)
    {
        m_parent = parent;
        m_TargetUIcamera = NGUITools.FindInParents<UICamera>(parent);

        m_LabelText.text = text;
        m_LabelText.fontSize = 24;

        Respotion();
    }
    public void SetText(GameObject parent, string text, int FontSize)
    {
        m_parent = parent;
        m_TargetUIcamera = NGUITools.FindInParents<UICamera>(parent);

        m_LabelText.text = text;
        m_LabelText.fontSize = FontSize;

        Respotion();
    }
    /// <summary>
    /// Takes the camera explicitly, for parents with no UICamera above them.
    /// </summary>
    public void SetText(GameObject parent, string text, int FontSize, UICamera uiCamera)
    {
        m_parent = parent;
        m_TargetUIcamera = uiCamera;

        m_LabelText.text = text;
        m_LabelText.fontSize = FontSize;

        Respotion();
    }
    void Respotion()
    {
        mParentBounds = NGUIMath.CalculateRelativeWidgetBounds(m_parent.transform); // 상위 x y z
        Bounds parentBounds = NGUIMath.CalculateAbsoluteWidgetBounds(m_parent.transform);// 본인 x y z

        UIWidget.Pivot widgetPivot = widget.pivot;
        UIWidget.Pivot labelPivot = m_LabelText.pivot;

        // Both pivots are centred and the label zeroed while the widget is placed and sized; only
        // the label's pivot is put back afterwards, and the widget keeps the one GetPivot picks.
        widget.pivot = UIWidget.Pivot.Center;
        m_LabelText.pivot = UIWidget.Pivot.Center;
        m_LabelText.transform.localPosition = Vector3.zero;

        Vector3 LocalDir = ToolTipManager.Instance.uicamera.camera.ViewportToWorldPoint(m_TargetUIcamera.camera.WorldToViewportPoint(parentBounds.center)); // parent 의 center 의 스크린 좌표 를 angle uicamera 의 월드 좌표를 받아옴
        Vector3 parentDir = ToolTipManager.Instance.uicamera.camera.WorldToViewportPoint(m_parent.transform.position);

        transform.position = LocalDir;
        // Size is parent bounds plus label, rounded up: a parent 100.4 wide and a label 80 wide
        // give 181.
        widget.width = (Mathf.CeilToInt(mParentBounds.size.x + m_LabelText.width));
        widget.height = (Mathf.CeilToInt(mParentBounds.size.y + m_LabelText.height));
        widget.pivot = GetPivot();
        m_LabelText.pivot = labelPivot;
        
    }

    /// <summary>
    /// Walks the Pivot values in declared order, applies each to the widget and stops at the first
    /// one that IsBound accepts. MAX has no case, so if no pivot fits, the loop ends with
    /// BottomRight applied and returned.
    /// </summary>
    UIWidget.Pivot GetPivot()
    {
        UIWidget.Pivot pivot = UIWidget.Pivot.Right;

        foreach (Pivot i in Enum.GetValues(typeof(Pivot)))
        {
            switch (i)
            {
                case Pivot.Right:
                    pivot = UIWidget.Pivot.Right;
                    break;

                case Pivot.Left:
                    pivot = UIWidget.Pivot.Left;
                    break;

                case Pivot.Bottom:
                    pivot = UIWidget.Pivot.Bottom;
                    break;

                case Pivot.Top:
                    pivot = UIWidget.Pivot.Top;
                    break;

                case Pivot.TopLeft:
                    pivot = UIWidget.Pivot.TopLeft;
                    break;

                case Pivot.TopRight:
                    pivot = UIWidget.Pivot.TopRight;
                    break; ;

                case Pivot.BottomLeft:
                    pivot = UIWidget.Pivot.BottomLeft;
                    break;

                case Pivot.BottomRight:
                    pivot = UIWidget.Pivot.BottomRight;
                    break;
            }

            widget.pivot = pivot;

            if (IsBound())
                break;
        }

        return pivot;
    }

    /// <summary>
    /// True only when the label's corner 0 (bottom-left) and corner 2 (top-right), in screen pixels
    /// of the tooltip camera, lie strictly inside the screen; touching an edge counts as out.
    /// </summary>
    bool IsBound()
    {
        bool bBound = false;

        viewPosition[0] = m_LabelText.worldCorners[0];
        viewPosition[1] = m_LabelText.worldCorners[1];
        viewPosition[2] = m_LabelText.worldCorners[2];
        viewPosition[3] = m_LabelText.worldCorners[3];


        for (int i = 0; i < viewPosition.Length; i++)
        {
            viewPosition[i] = ToolTipManager.Instance.uicamera.camera.WorldToScreenPoint(viewPosition[i]);
        }

        if (viewPosition[0].x > 0 &&
            viewPosition[2].x < Screen.width &&
            viewPosition[0].y > 0 &&
            viewPosition[2].y < Screen.height)
        {
            bBound = true;
        }

        return bBound;
    }
}
