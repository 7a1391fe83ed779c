using UnityEngine;

/******************************************************************
* @date		:	2014/09/17
* @brief		:   유니크 업그레이드 결과 팝업
* @history		: 	
*******************************************************************/
public class UniqueUpgradeResultPopup : MonoBehaviour
{
    //Base대기 오브젝트(캐릭터/펫/인벤토리/유니크 탭 오브젝트)
	public GameObject m_MyObj;
	public newInventory m_InventorySeqence;

    //무기 레벨업 텍스쳐
    public UILabel m_LabelLevel;
    //무기 이름
    public UILabel m_LabelName;
    //HP
    public UILabel m_LabelHP;
    //공격력
    public UILabel m_LabelAttack;
    //방어력
    public UILabel m_LabweldaRence;
    //회피
    public UILabel m_LabelAgillty;
    //치명타 
    public UILabel m_LabelCritical;
    //공격속도
    public UILabel m_LabelAttackSpeed;
    //이동속도
    public UILabel m_LabelMoveSpeed;
    //추가 HP
    public UILabel m_LabelAddHP;
    //추가 공격력
    public UILabel m_LabelAddAttack;
    //추가 방어력
    public UILabel m_LabelAddDefence;
    //추가 회피
    public UILabel m_LabelAddAgillty;
    //추가 치명타 
    public UILabel m_LabelAddCritical;
    //추가 공격속도
    public UILabel m_LabelAddAttackSpeed;
    //추가 이동속도
    public UILabel m_LabelAddMoveSpeed;
    //유니크 장비 아이콘
    public UISprite m_UniqueEquipIcon;
    /// <summary>
    /// 승급 결과 창에 정보 설정
    /// </summary>
    public void SetUI(e_ItemType uniquetype)
    {      
        m_MyObj.SetActive(true); 
		
		// Holds the previous step's item ID, so each "+" value is the new item's stat minus the
		// previous item's stat.
		int preitemleveltemp = 0;

		// The target is chosen the same way as in UniqueUpgradePopup: the selected character, or
		// the leader when none is selected.
		CharacterAdmin chaAdmin = m_InventorySeqence.m_Tabs[0] as CharacterAdmin;
		CharacterDataInfo srcdata = null;
		PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
		if(chaAdmin.characterproperty == null)
		{
			srcdata = user.GetLeaderCharacterDataInfo();
		}
		else
		{
			srcdata = user.GetCharacterDataInfo(chaAdmin.characterproperty);
		}
        // The step has already been raised by the upgrade, so this shows the item that was just
        // reached.
        int CurStep = srcdata.GetUniqueRealStep(uniquetype);
        //여기선 결과가 출력되어야 함으로 방금 해당 단계의 결과값을 가져옵니다.
        ItemProperty prop = ItemTable.GetProperty(CurStep, uniquetype, (int)srcdata.Index);

        // With no item for this step, the popup is shown but keeps its old text.
        if(prop == null)
        {
            return;
        }
        ItemProperty preprop = ItemTable.GetProperty(CurStep - 1, uniquetype, (int)srcdata.Index);
        if(preprop != null)
        {
            preitemleveltemp = preprop.ID;
        }
        //유니크 레벨
        string LevelText = Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text;
        // The level format string is filled with the item's Star value.
        m_LabelLevel.text = string.Format(LevelText, prop.Star);
        //유니크 이름
        m_LabelName.text = string.Format("{0}", prop.Name);
        //유니크 아이콘
        m_UniqueEquipIcon.spriteName = prop.IconName;

        //유니크 HP
        m_LabelHP.text = string.Format("{0}", prop.Hp_Rate);
        //유니크 공격력
        m_LabelAttack.text = string.Format("{0}", prop.Attack_Rate);
        //유니크 방어력
        m_LabweldaRence.text = string.Format("{0}", prop.Defence_Rate);
        //유니크 회피
        m_LabelAgillty.text = string.Format("{0}", prop.Agillity);
        //유니크 치명
        m_LabelCritical.text = string.Format("{0}", prop.Critical);
        //유니크 공격속도
        m_LabelAttackSpeed.text = string.Format("{0}", prop.AttackSpeed);
        //유니크 이동속도
        m_LabelMoveSpeed.text = string.Format("{0}", prop.MoveSpeed);

        //HP
        float HP = ItemTable.GetItemStat(prop.ID, ItemAttribute_Type.HP_Point) - ItemTable.GetItemStat(preitemleveltemp, ItemAttribute_Type.HP_Point);

        //공격력
        float Attack = ItemTable.GetItemStat(prop.ID, ItemAttribute_Type.Attack) - ItemTable.GetItemStat(preitemleveltemp, ItemAttribute_Type.Attack);

        //방어력
        float Defend = ItemTable.GetItemStat(prop.ID, ItemAttribute_Type.Defend) - ItemTable.GetItemStat(preitemleveltemp, ItemAttribute_Type.Defend);

        //회피
        float Evasion_Rate = ItemTable.GetItemStat(prop.ID, ItemAttribute_Type.Evasion_Rate) - ItemTable.GetItemStat(preitemleveltemp, ItemAttribute_Type.Evasion_Rate);

        //치명타
        float Critical_Rate = ItemTable.GetItemStat(prop.ID, ItemAttribute_Type.Critical_Rate) - ItemTable.GetItemStat(preitemleveltemp, ItemAttribute_Type.Critical_Rate);

        //공격속도
        float Attack_Speed = ItemTable.GetItemStat(prop.ID, ItemAttribute_Type.Attack_Speed) - ItemTable.GetItemStat(preitemleveltemp, ItemAttribute_Type.Attack_Speed);

        //이동속도
        float Move_Speed = ItemTable.GetItemStat(prop.ID, ItemAttribute_Type.Move_Speed) - ItemTable.GetItemStat(preitemleveltemp, ItemAttribute_Type.Move_Speed);
        
        // Three decimal places are shown. A negative difference still gets the "+" prefix, as in
        // "+-1.500".
        m_LabelAddHP.text = string.Format("+{0:F3}", HP);
        m_LabelAddAttack.text = string.Format("+{0:F3}", Attack);
        m_LabelAddDefence.text = string.Format("+{0:F3}", Defend);
        m_LabelAddAgillty.text = string.Format("+{0:F3}", Evasion_Rate);
        m_LabelAddCritical.text = string.Format("+{0:F3}", Critical_Rate);
        m_LabelAddAttackSpeed.text = string.Format("+{0:F3}", Attack_Speed);
        m_LabelAddMoveSpeed.text = string.Format("+{0:F3}", Move_Speed);
    }


    public void Exit() {
        m_MyObj.SetActive(false);
    }
}
