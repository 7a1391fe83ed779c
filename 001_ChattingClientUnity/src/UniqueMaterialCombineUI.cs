/*
 * Fills the result panel for a combined unique material from the UniqueMaterialTable row named by
 * the sequence's result info, then ends the animation as soon as EnterUI runs.
 */
using UnityEngine;


public class UniqueMaterialCombineUI : UIAnimationResultUI
{
    // 슬롯 아이콘
    public UISprite m_ItemIcon;

    // 슬롯 아이템 레벨 라벨
    public UILabel m_ItemStarLabel;

    // 슬롯 아이템 레벨 스프라이트
    public UISprite m_ItemStarSprite;

    // 아이템 설명
    public UILabel m_LabelDec;

    // 아이템 설명 2
    public UILabel m_LabelDec2;

    // 아이템 명
    public UILabel m_LabelName;

    // 전문 정보
    UniqueMaterialProperty m_UniqueMaterialProperty;

    // 고유재료 정보
    MaterialItemInfo m_UniqueMaterialInfo;

    public override void Initialize()
    {
        // The sequence's result info is read as a MaterialItemInfo, and its Index selects the
        // table row used for every label below.
        m_UniqueMaterialInfo = UIAniSequence.m_ResultInfo as MaterialItemInfo;

        m_UniqueMaterialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(m_UniqueMaterialInfo.Index);

        m_ItemIcon.spriteName = m_UniqueMaterialProperty.Icon_Name;
        PetManager.SetStarImage(m_ItemStarLabel, m_ItemStarSprite, m_UniqueMaterialProperty.Star, false);

        m_LabelName.text = m_UniqueMaterialProperty.Name;
        m_LabelDec.text = m_UniqueMaterialProperty.Text;

		// The second description inserts the material's name into the
		// "UNIQUE_COMBINE_MATERIAL_RESULT" message format.
		m_LabelDec2.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_COMBINE_MATERIAL_RESULT").text, m_UniqueMaterialProperty.Name);

        base.Initialize();
    }

    public override void EnterUI(object obj)
    {
        base.EnterUI(obj);

        // FinishAnimation follows base.EnterUI immediately, so this screen has no timed animation
        // step.
        FinishAnimation();
    }

    public override void ExitUI()
    {
        base.ExitUI();
    }

    /// <summary>
    /// Forwards the back button to the shared animation sequence.
    /// </summary>
    void OnBtnBack()
    {
        UIAniSequence.OnBtnBack();
    }

    public override void OnSkip(object obj)
    {
        base.OnSkip(obj);
    }
};
