/*
 * Fills the result panel for a unique material obtained from a lottery. The icon, star rating,
 * name and description come from the UniqueMaterialTable row chosen by the index in the sequence's
 * result info. The count comes from the PKT_LotteryResult packet object. EnterUI only defers to
 * the base.
 */
using UnityEngine;

public class UniqueMaterialCastUI : UIAnimationResultUI
{
    // 슬롯 아이콘
    public UISprite m_ItemIcon;

    // 슬롯 아이템 레벨 라벨
    public UILabel m_ItemStarLabel;

    // 슬롯 아이템 레벨 스프라이트
    public UISprite m_ItemStarSprite;

    // 아이템 설명
    public UILabel m_LabelDec;

    // 아이템 명
    public UILabel m_LabelName;

    // 아이템 갯수
    public UILabel m_LabelCout;

    // 전문 정보
    UniqueMaterialProperty m_UniqueMaterialProperty;

    // 고유재료 정보
    MaterialItemInfo m_UniqueMaterialInfo;

    public override void Initialize()
    {
        // The sequence's result info is read as a MaterialItemInfo, and its Index selects the
        // table row.
        m_UniqueMaterialInfo = UIAniSequence.m_ResultInfo as MaterialItemInfo;

		PKT_LotteryResult recv = (PKT_LotteryResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_LotteryResult);

         m_UniqueMaterialProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(m_UniqueMaterialInfo.Index);

        m_ItemIcon.spriteName = m_UniqueMaterialProperty.Icon_Name;
        PetManager.SetStarImage(m_ItemStarLabel, m_ItemStarSprite, m_UniqueMaterialProperty.Star, false);

        m_LabelName.text = m_UniqueMaterialProperty.Name;
        m_LabelDec.text = m_UniqueMaterialProperty.Text;

		// The count message is a format string whose first placeholder takes ItemCount.
		m_LabelCout.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LOTTY_COUNT").text, recv.ItemCount);

        UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMUL_RESULT").text;
        base.Initialize();
    }

    public override void EnterUI(object obj)
    {
        base.EnterUI(obj);
    }
};
