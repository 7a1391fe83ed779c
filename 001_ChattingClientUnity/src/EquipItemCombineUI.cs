using UnityEngine;

/// <summary>
/// Result screen for combining equipment. It has no animation and shows the result as soon as it is
/// entered.
/// </summary>
public class EquipItemCombineUI : UIAnimationResultUI {

    public ItemIconEquipInven m_MainItemIconEquipInven;     // 합성효과 아이템 
    public UILabel m_LabelItemName;                         // 합성아이템 이름
    public UIAnchor m_Anchor;

    public UILabel              m_Label_CurFixStat;     // 옵션
    public ItemInfoPopup.RandomStat[] m_CurRandomStats;       // 개별 돌연변이 스탯
    public UIRepositionScript m_CurRandomStatReposition;  // 개별 돌연변이 스탯 정렬 

    private ItemInfo m_ItemInfo;

    public override void Initialize()
    {
        // 백그라운드 이미지 보이게 함 
        UIAniSequence.m_SpriteBG.color = new Color(1f, 1f, 1f, 1f);

        // 연출 결과 라벨 변경 
        UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMUL_RESULT").text;

        m_Anchor.uiCamera = UIAniSequence.m_UIViewCamera;

        // 패킷에서 합성된 아이템 정보 읽어옴
        PKT_ComposeItemResult _Data = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_ComposeItemResult) as PKT_ComposeItemResult;

        // 아이템 인포 얻어옴. 
        ItemInfo item = new ItemInfo();
        item.SetValuse(_Data.ResultItem);

        // 아이템 세팅 
        m_MainItemIconEquipInven.SetEquipUI(item);

        // The equip table row for the item is used without a null check.
        EquipItemInfoProperty equipInfo = Table<EquipItemInfoTable,EquipItemInfoProperty>.GetProperty(item.Index);

        // 고정능력 변경 
        m_Label_CurFixStat.text = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)equipInfo.FixType, equipInfo.FixTypeStat);

        // 두가지 돌연변이 능력 변경 
        for (int i = 0; i < 2; ++i)
            m_CurRandomStats[i].Setting(item.m_RandomOpType[i], (int)item.Index);
        m_CurRandomStatReposition.Reposition();

        // 텍스트 합성
        m_LabelItemName.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("RUN_COMBINE_AIMATION_RESULT").text, equipInfo.Name);


        // 상속 클래스 초기화 
        base.Initialize();
    }

    // 연출 진입 
    public override void EnterUI(object obj)
    {
        // 상속 클래스 진입
        base.EnterUI(obj);

        // 연출 결과 보임 
        FinishAnimation();
    }

    // 연출 퇴장 
    public override void ExitUI()
    {
        // 상속 클래스 연출 퇴장 
        base.ExitUI();
    }

    public override void OnSkip(object obj)
    {
        base.OnSkip(obj);
    }

	void OnBtnBack()
	{
		UIAniSequence.OnBtnBack();
	}
}
