using UnityEngine;

/// <summary>
/// Result screen for a created equipment item. It shows the item's stats and ends with a star-drop
/// onto the grade sprite.
/// </summary>
public class EquipItemCastUI : UIAnimationResultUI {

    public UIAnchor             m_TopRightAnchor;
    public GameObject           m_StampPos;             // 인장 생성할 위치
    public UISprite             m_ItemIcon;             // 결과 아이템 아이콘
    public UISprite             m_ItemStarSprite;       // 별
    public UILabel              m_LabelName;            // 아이템 이름
    public UILabel              m_Label_FixStat;        // 옵션
    private EquipItemInfoProperty m_itemProperty;       // 장착 아이템 프로퍼티 
    private ItemInfo            m_ItemInfo;             // 장착 아이템 인포 

    // 추가 하단 세트 연출
    public ItemInfoPopup.SetEffect m_SetEffect;             // 세트효과 라벨
    public UIRepositionScript   m_SetStatReposition;        // 라벨 정렬 
    public ItemInfoPopup.RandomStat [] m_RandomStat;          // 개별 돌연변이 스탯
    public UIRepositionScript   m_RandomStatReposition;     // 개별 돌연변이 스탯 정렬 

    void Start()
    {
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(this.gameObject);     
    }

    public override void Initialize()
    {
        m_TopRightAnchor.uiCamera = UIAniSequence.m_UIViewCamera;
        m_TopRightAnchor.enabled = true;

        // 결과 장비 정보 가져오기 
        m_ItemInfo = UIAniSequence.m_ResultInfo as ItemInfo;
        m_itemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_ItemInfo.Index);

        // 아이콘 변경 
        m_ItemIcon.spriteName = m_itemProperty.IconName;

        // 등급 변경 
        m_ItemStarSprite.spriteName = PetTable.GetStarSpriteName(m_itemProperty.Star);

        // 이름 
        m_LabelName.text = m_itemProperty.Name;

        // 고정능력 변경 
        m_Label_FixStat.text = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)m_itemProperty.FixType, m_itemProperty.FixTypeStat);

        // 두가지 돌연변이 능력 변경 
        m_RandomStat[0].Setting(m_ItemInfo.m_RandomOpType[0], (int)m_ItemInfo.Index);
        m_RandomStat[1].Setting(m_ItemInfo.m_RandomOpType[1], (int)m_ItemInfo.Index);
        m_RandomStatReposition.Reposition();

        // 세트효과 설정 
        m_SetEffect.Setting((int)m_ItemInfo.Index);

        // 세트효과 개수에 따른 재정렬 
        m_SetStatReposition.Reposition();

        // 연출 결과 라벨 변경 
        UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMUL_RESULT").text;

        // 상속 클래스 초기화 
        base.Initialize();
    }

    public override void EnterUI(object obj)
    {
        // 상속 클래스 연출 진입
        base.EnterUI(obj);

        // 별효과 연출 
        StarAnimation Effect = GameObjGenerator.Instance.GenerateEffect(UIAniSequence.gameObject, "FX_Star_Drop", Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponent<StarAnimation>();

        // Without the star component the result is shown at once, so the sequence still finishes.
        if (Effect == null)
        {
            FinishAnimation();
            return;
        }

        // 별 연출 
        Effect.StartStar(
            m_ItemStarSprite, 
            m_itemProperty.Star - 1, 
            new Callback(FinishAnimation), 
            PetTable.GetStarSpriteName(m_itemProperty.Star));
    }

    public override void OnSkip(object obj)
    {
        base.OnSkip(obj);
    }

    public override void ExitUI()
    {
        // 상속 클래스 연출 퇴장 
        base.ExitUI();
    }

	void OnBtnBack()
	{
		UIAniSequence.OnBtnBack();
	}

    public enum ITEM_DIRECT_TYPE: int
    {
        NORMAL = 1,     // 일반
        RARE = 2,       // 희귀
        MAX,
    }
}
