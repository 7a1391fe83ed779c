/*
 * Fills a battle-log modal from one SeizerBattleLog: the invader's name, medal and hero icon, the
 * player's own name and medal, the resources and trophies involved, the result, both sides' pets
 * plus an optional tower guard, and whether revenge is allowed. Atlases taken in Awake from the
 * first resource icon and the first pet slot are reused when pet slots are initialised. Button
 * handlers forward clicks to m_MessageEventObject with SendMessage and close by sending OnCancel
 * to the modal base.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeizerBattleLogPopup : ModalPanel
{
	public UISprite m_WinObj;

	public SeizerBattleLogPetInfo[] m_CrimicalPetInfo;
	public SeizerBattleLogPetInfo[] m_MyPetInfo;

	public UISprite m_CrimicalHeroInfo;
	public UILabel m_CrimicalHeroLevel;

	public UISprite m_MyMarkGrade;
	public UILabel m_MyName;

	public UISprite m_CrimicalMarkGrade;
	public UILabel m_CrimicalName;

	public GameObject m_Crimical_Death;

	public UISprite[] m_ResourceIcons;
	public UILabel[] m_ResourceLabels;
	
	public UIButton m_RevengeButton;
	public UIRepositionScript m_UIRepositionScript;

	public GameObject m_MessageEventObject;
	UIAtlas m_UIAtlasSeizer = null;
	UIAtlas m_UIAtlasPet = null;

	void Awake()
	{
		// Requires at least one entry in m_ResourceIcons and in m_MyPetInfo.
		m_UIAtlasSeizer = m_ResourceIcons[0].atlas;
		m_UIAtlasPet = m_MyPetInfo[0].m_PetIcon.m_PetIcon.atlas;
	}

	public void SetInfo(SeizerBattleLog info)
	{
		SeizerBattleLog battleLog = info;
		
		//침공자 정보
		if (battleLog.FromUID != 0)
		{
			// A nonzero FromUID is a player invader, whose medal is looked up by FromMarkGrade.
			m_CrimicalName.text = GameUtil.GetNameLimited(battleLog.FromKaoNick, battleLog.FromUID);
			SeizerMedalProperty crimicalMedalGrade = SeizerMedalTable.MedalList[battleLog.FromMarkGrade];
			m_CrimicalMarkGrade.spriteName = crimicalMedalGrade.IconName;
		}
		else
		{
			// FromUID 0 shows the CORPS_DARKNESS message as the name, with medal entry 1.
			m_CrimicalName.text = Table<InGameMessageTable, GameMessage>.GetProperty("CORPS_DARKNESS").text;
			SeizerMedalProperty crimicalMedalGrade = SeizerMedalTable.MedalList[1];
			m_CrimicalMarkGrade.spriteName = crimicalMedalGrade.IconName;
		}

		//침공자 영웅
		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty((uint) info.FromCharIndex);
		// An unknown hero index leaves the previous icon in place.
		if (property != null)
		{
			m_CrimicalHeroInfo.spriteName = property.IconName;
		}
		
		//내 정보
		m_MyName.text = Main.Instance.GetRealOrSubNickName();
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		SeizerMedalProperty myMedalGrade = SeizerMedalTable.MedalList[userInfo.UserInfo2Seizer.MarkGrade];
		m_MyMarkGrade.spriteName = myMedalGrade.IconName;

		//여기서 from to 의 의미는 from 침략자 to 수성자
		//지역 정보
		
		SeizerTowerInfoProperty towerinfo = SeizerTowerInfoTable.GetTowerInfoProerty(battleLog.TowerID);
		// Either early return leaves the resources, result, pets and revenge button as they were
		// before this call.
		if (towerinfo == null)
		{
			return;
		}

		SeizerProductionProperty property1 = SeizerProductionTable.GetSeizerProductionProperty(towerinfo.ResourceType, towerinfo.TowerType, battleLog.TowerLevel);
		if (property1 == null)
		{
			return;
		}

		// Amounts are merged per resource type, so a Mithril reward and tower production of the
		// same type share one slot.
		Dictionary<SEIZER_RESOURCE_TYPE, int> dicResource = new Dictionary<SEIZER_RESOURCE_TYPE, int>();
		foreach (UISprite iconSprite in m_ResourceIcons)
		{
			iconSprite.gameObject.SetActive(false);
		}

		foreach (UILabel resourceLabel in m_ResourceLabels)
		{
			resourceLabel.gameObject.SetActive(false);
		}
		
		if (info.Mithril != 0)
		{
			// 자원일때는 해당자원 셋팅
			if(info.ResourceId == 0)
				dicResource[SEIZER_RESOURCE_TYPE.MITHRIL] = info.Mithril;
			else
			{
				SEIZER_RESOURCE_TYPE type = SingletonMonoBehaviour<SeizerManager>.Instance.GetResourceSeizerType(info.ResourceId);
				dicResource[type] = info.Mithril;
			}
		}

		// Integer division: Resource 250 with ProductExchange 100 adds 2 to the tower's type,
		// while 99 gives 0 and is skipped.
		if (info.Resource / property1.ProductExchange != 0)
		{
			if (dicResource.ContainsKey(towerinfo.ResourceType))
			{
				dicResource[towerinfo.ResourceType] += (info.Resource / property1.ProductExchange);
			}
			else
			{
				dicResource[towerinfo.ResourceType] = (info.Resource / property1.ProductExchange);
			}
		}

		int index = 0;
		// Slots fill in dictionary order, one per type, and a nonzero trophy takes the next slot,
		// so the arrays need one more entry than the number of types shown.
		foreach (KeyValuePair<SEIZER_RESOURCE_TYPE, int> pair in dicResource)
		{
			m_ResourceIcons[index].gameObject.SetActive(true);
			m_ResourceLabels[index].gameObject.SetActive(true);

			m_ResourceIcons[index].spriteName = SeizerTowerIcon.GetResourceSpriteName(pair.Key);
			m_ResourceLabels[index].text = string.Format("{0}", pair.Value);
			index++;
		}

		if (info.Trophy != 0)
		{
			m_ResourceIcons[index].gameObject.SetActive(true);
			m_ResourceLabels[index].gameObject.SetActive(true);
			
			m_ResourceIcons[index].spriteName = "Icon_Result_Medal";
			m_ResourceLabels[index].text = string.Format("{0}", info.Trophy);
		}

		//배틀 상태
		
		//히스토리, 방어가능 다 반대임, 따라서 공격 성공하면 패배로 보여짐
		DBDefine.SEIZER_BATTLE_STATE type2 = (DBDefine.SEIZER_BATTLE_STATE) info.BattleState;

		if (info.IsDefenceSuccess())
		{
			m_WinObj.spriteName = string.Format("Result_Win1");
			m_Crimical_Death.SetActive(true);
		}
		else
		{
			m_WinObj.spriteName = string.Format("Result_Lose");
			m_Crimical_Death.SetActive(false);
		}

		//침략자 펫

		int iIndex = 0;
		// Invader pets are packed to the front: IDs {5, 0, 7} over three slots give 5, then 7,
		// then an empty third slot.
		for (int i = 0; i < m_CrimicalPetInfo.Length; i++)
		{
			if (i >= info.FromPetIDList.Count || info.FromPetIDList[i] <= 0)
				continue;

			m_CrimicalPetInfo[iIndex++].Init(info.FromPetIDList[i], info.FromPetState[i], m_UIAtlasPet,false);
		}

		for (int i = iIndex; i < m_CrimicalPetInfo.Length; i++)
		{
			m_CrimicalPetInfo[i].Init(0, 0, m_UIAtlasPet, false);
		}

		// Defender pets pack the same way, bounded by both the ID list and the slot count.
		int iMyIndex = 0;
		//수성자 펫
		for (int i = iMyIndex; i < info.ToPetIDList.Count && i < m_MyPetInfo.Length; i++)
		{
			if (info.ToPetIDList[i] <= 0)
				continue;

			m_MyPetInfo[iMyIndex++].Init(info.ToPetIDList[i], info.ToPetState[i], m_UIAtlasPet,false);
		}

		//수호자
		//타워 수호자 일때
		if (info.IsUseTowerGuard > 0 && iMyIndex < m_MyPetInfo.Length)
		{
			// The tower guard takes the next free slot, using the tower-battle property for
			// TowerLevel, the seizer atlas and true as the last argument.
			SeizerTowerBattleProperty property2 = NonePropertyTable<SeizerTowerBattleTable>.Instacne.GetProperty(info.TowerLevel);
			m_MyPetInfo[iMyIndex++].Init(property2.TOWERID, 0, m_UIAtlasSeizer, true);
		}

		for (int i = iMyIndex; i < m_MyPetInfo.Length; i++)
		{
			m_MyPetInfo[i].Init(0, 0, m_UIAtlasPet, false);
		}

		if (info.IsPlunderBattleState() == true)		// 약탈일 때만 적용
		{
			long lDuration = info.BattleData / 1000;		// Millisecond
			// Revenge stays enabled only when IsRevenge is set and the duration is 0 or at most
			// Plunder_REVENGE_TIME; for example, BattleData 300000 gives 300, which is enabled if
			// the limit is 300 or more.
			long lRevengeTime = NonePropertyTable<SeizerSettingTable>.Instacne.Plunder_REVENGE_TIME;

			//약탈자
			if (!info.IsRevenge || (lDuration != 0 && lDuration > lRevengeTime))
			{
				m_RevengeButton.isEnabled = false;
			}
			else
			{
				m_RevengeButton.isEnabled = true;
			}
		}
		else
		{
			// Non-plunder battles never allow revenge.
			m_RevengeButton.isEnabled = false;
		}

		m_UIRepositionScript.Reposition();
	}

	/// <summary>
	/// Both forwarding handlers pass the click on before closing the modal.
	/// </summary>
	void OnClickRevenge()
	{
		m_MessageEventObject.SendMessage("OnClickRevenge");
		WindowManager.Instance.Modalbase.SendMessage("OnCancel");
	}

	void OnClickGotoTower()
	{
		m_MessageEventObject.SendMessage("OnClickGotoTower");
		WindowManager.Instance.Modalbase.SendMessage("OnCancel");
	}

	void OnClickBtnCancel()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnCancel");
	}
}
