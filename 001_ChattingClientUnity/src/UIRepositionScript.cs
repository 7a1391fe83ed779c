/*
 * Lays out child transforms through GameUtil.UIReposition, using the chosen sort type, offset and
 * sort flag. It can also keep the result inside the enclosing UIPanel. SetBackGround resizes a
 * background sprite to a target or to this object. Context menu entries let these run from the
 * editor.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIRepositionScript : MonoBehaviour
{
  
    UIPanel mPanel;
    public bool keepWithinPanel;
    
    public GameUtil.UISortType type;

    
    public Vector3 m_offset;
    public bool m_IsSort = false;

	bool m_InitDone = false;
    public int m_MaxPerLine = 0;

    public Transform m_BackTarget;  //설정한 객체의 크기에 맞게 BackGround Size 자동 조절
    public UISprite m_BackGround;
    public Vector2 m_BGOffset;

    void Init()
    {
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		m_InitDone = true;
	}
  
    [ContextMenu("Reposition")]
	public void Reposition()
	{
        GameUtil.UIReposition(transform, type, m_offset, m_IsSort);

        // The panel lookup runs only on the first Reposition and is cached after that. Layout
        // happens before the constraint is applied.
        if (!m_InitDone) Init();
		if (keepWithinPanel && (mPanel != null)) mPanel.ConstrainTargetToBounds(transform, true);

    }

	/// <summary>
	/// Same layout without the panel lookup or the bounds constraint.
	/// </summary>
	public void OnlyReposition()
	{
        GameUtil.UIReposition(transform, type, m_offset, m_IsSort);
    
    }  
    
    [ContextMenu("GetReposition")]
    public List<Vector3> GetReposition()
    {
        return GameUtil.GetUIReposition(transform, type, m_offset, m_IsSort, 0);
    }

    [ContextMenu("SetBackGround")]
    public void SetBackGround()
    {
        // Falls back to this transform when no target is assigned.
        if (m_BackTarget != null)
        {
            GameUtil.SetUIBGSize(m_BackGround, m_BackTarget, m_BGOffset);
        }
        else
            GameUtil.SetUIBGSize(m_BackGround, transform, m_BGOffset);

    }

}
