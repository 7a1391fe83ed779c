/*
 * Small Seizer UI components: medal group icons, party pet icons, the in-battle ranking window
 * with skill slots and HP gauges, result item slots and a tower detail icon. Each one reads its
 * data from packets kept by cPacketManager (user info, Seizer info, the rank battle match result)
 * or from data tables. It then writes that data into its labels and sprites.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class SeizerRepresentIcon : MonoBehaviour 
{
	public GameObject MyLocationObject;
	public UISprite Sprite;
	public GameObject SelectSprite;
	public UILabel ScoreLabel;

	public void Init(SeizerMedalProperty property, bool iscurrentgroup)
	{
		MyLocationObject.SetActive(iscurrentgroup);
		SelectSprite.SetActive(iscurrentgroup);

        // Shows the group's upgrade trophy threshold followed by a plus, so 1200 becomes "1200+".
        ScoreLabel.text = property.UpGradeTrophy + "+";
	}
}

public class SeizerPartyPetIcon : MonoBehaviour
{
	/// <summary>
	/// Set in Awake. InitPet with uid 0 uses it, so Awake must have run before that call.
	/// </summary>
	GameObject m_myObject;
	public PetIconItemBase m_PetIcon;

	void Awake()
	{
		m_myObject = gameObject;
	}

	/// <summary>
	/// Uid 0 means an empty slot, shown with the default pet. Any other uid is searched for by
	/// PetUID in the current Seizer party. A call with an int argument binds to the index overload
	/// instead of this one.
	/// </summary>
	public void InitPet(long uid)
	{
		if(uid == 0L)
		{
			m_myObject.SetActive(true);
			m_PetIcon.DefaultPet();
			return;
		}

		PKT_GetSeizerInfoResult playerinfo = cPacketManager.Instance.GetSeizerInfoResult();
		SeizerPartyPet info = playerinfo.GetCurrentSelectPartyList.Find(delegate(SeizerPartyPet x) {return x.PetUID == uid; });

		// A uid that is not in the party also falls back to the default pet, but the object's
		// active state is left unchanged.
		if(info == null)
		{
			m_PetIcon.DefaultPet();
			return;
		}

		InitPet(info);
	}

	public void InitPet(SeizerPartyPet pet)
	{
		PetInfo petinfo = pet.GetPetInfo();
		m_PetIcon.SetUI(petinfo);
	}

	/// <summary>
	/// The index is a CharacterTable key; an unknown index shows the default pet.
	/// </summary>
	public void InitPet(int index)
	{
		CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(index);
		if(property == null)
		{
			m_PetIcon.DefaultPet();
			return;
		}
		
		PKT_GetUserInfoResult playerinfo = cPacketManager.Instance.GetUserInfoResult();
		PetInfo info = playerinfo.PetInventory.Find( delegate(PetInfo x){ return x.PetIndex == index;} );

        // A known index that is not in the player's inventory returns without touching the icon,
        // so the icon keeps its previous pet.
        if (info == null)
        {
            return;
        }

		m_PetIcon.SetUI(info);
	}
}

/// <summary>
/// In-battle window for the Seizer ranking mode, with skill slots for the main character and HP
/// gauges for both teams.
/// </summary>
public class SeizerRankWindow : PAUSE_WINDOW 
{
	public static GameObject MyObject = null;

	private static SeizerRankWindow m_Instance;
	/// <summary>
	/// Fetches the component lazily from MyObject, which Awake sets, so Instance must not be read
	/// before a window has run Awake. After the first read, the cached instance is returned.
	/// </summary>
	public static SeizerRankWindow Instance
	{
		get
		{ 
			if(m_Instance == null)
			{
				m_Instance = MyObject.GetComponent<SeizerRankWindow>(); 
			}
			return m_Instance; 
		}
	}

	List<UIIconSkillSlot> m_SkillList = new List<UIIconSkillSlot>();

	public GameObject m_SkillParents;
	public PetBattlePanel.MemberInfo[] m_myTeamHPGage;
	public PetBattlePanel.MemberInfo[] m_otherTeamHPGage;

	protected override void Awake()
	{
		base.Awake();
		MyObject = gameObject;

		// The skill slots are the direct children of m_SkillParents that carry a UIIconSkillSlot,
		// kept in child order. That order maps slot i to HaveSkills[i].
		for (int i = 0; i < m_SkillParents.transform.childCount; ++i)
		{
			UIIconSkillSlot skillslot = m_SkillParents.transform.GetChild(i).GetComponent<UIIconSkillSlot>();
			if (skillslot == null)
				continue;

			m_SkillList.Add(skillslot);
		}
	}

	void OnDestroy()
	{
		foreach (PetBattlePanel.MemberInfo info in m_myTeamHPGage)
		{
			info.DestroyObject();
		}
	}

	/// <summary>
	/// Only enabling rebuilds the window; disabling does nothing here.
	/// </summary>
	protected override void InitWindow(bool enable)
	{
		if (!enable)
			return;

		Init();
		InitPauseButton();
	}

	private void Init()
	{
		// InitSkill first clears every slot, then SetSkillIcon fills the slots in order. With 4
		// slots and 2 skills, slots 0 and 1 are shown and slots 2 and 3 are hidden.
		InitSkill(WorldManager.Instance.MainCharacter);
		SetSkillIcon(WorldManager.Instance.MainCharacter);
		InitPet();
	}

	public void InitSkill(Character chr)
	{
		foreach(UIIconSkillSlot skillslot in m_SkillList)
		{
			skillslot.owner = chr;
			skillslot.InitCoolTime();
			skillslot.skillproperty = null;
			skillslot.m_event = DCEvent.CreateEvent(DCEventType.skillattack);
		}
	}

	private void SetSkillIcon(Character chr)
	{
		for (int i = 0; i < m_SkillList.Count; ++i)
		{
			if (chr.HaveSkills.Count <= i)
			{
				m_SkillList[i].gameObject.SetActive(false);
				continue;
			}

			SkillProperty property = chr.HaveSkills[i];

			m_SkillList[i].owner = chr;
			m_SkillList[i].SetSkillProperty(property);
			m_SkillList[i].ChangeCoolTime();
			m_SkillList[i].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// My team uses the previously selected party and ss.MyPetDic. The opponents use the
	/// BattlePetList of the rank battle result and ss.OtherPetDic. Both sides are matched by gauge
	/// index.
	/// </summary>
	void InitPet()
	{
		PKT_GetSeizerInfoResult playerinfo = cPacketManager.Instance.GetSeizerInfoResult();
		SeizerRankingModeState ss = Main.Instance.Machine.GetState2<SeizerRankingModeState>(StateGroupType.Game,
			                            StateType.Game_SeizerRankingModeState);


		PKT_FindRankBattleSeizerResult info = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FindRankBattleSeizerResult) as PKT_FindRankBattleSeizerResult;

		List<SeizerPartyPet> MyPetList = playerinfo.GetOldSelectPartyList;

		if(MyPetList == null)
		{
			for(int i = 0; i < m_myTeamHPGage.Length; i++)
			{
				m_myTeamHPGage[i].PetIconObject.SetActive(false);
				m_myTeamHPGage[i].m_petIconBase.SetUI(null);
				m_myTeamHPGage[i].m_HPGage.gameObject.SetActive(false);
			}
		}
		else
		{
			for(int i = 0; i < m_myTeamHPGage.Length; i++)
			{
				PetInfo petinfo = null;
				if(i < MyPetList.Count)
					petinfo = MyPetList[i].GetPetInfo();

				// A gauge stays hidden when the party has no pet at that index or the mode state
				// has no character for it.
				if(petinfo == null || i >= ss.MyPetDic.Count)
				{
					m_myTeamHPGage[i].PetIconObject.SetActive(false);
					m_myTeamHPGage[i].m_petIconBase.SetUI(null);
					m_myTeamHPGage[i].m_HPGage.gameObject.SetActive(false);
					m_myTeamHPGage[i].SetBuffIconController(null);
				}
				else
				{
					Character chr = ss.MyPetDic[i];
					// Removing each callback before adding it keeps a single registration when the
					// window is initialised again.
					chr.TotalMaxHPDelegate.RemoveCallback(m_myTeamHPGage[i].SetMAXHP);
					chr.TotalMaxHPDelegate.AddCallback(m_myTeamHPGage[i].SetMAXHP);
					chr.TotalHPDelegate.RemoveCallback(m_myTeamHPGage[i].SetHP);
					chr.TotalHPDelegate.AddCallback(m_myTeamHPGage[i].SetHP);

					m_myTeamHPGage[i].m_petIconBase.Mod = WorldManager.Instance.BattleField;
					m_myTeamHPGage[i].m_petIconBase.SetUI(petinfo);
 					m_myTeamHPGage[i].m_HPGage.gameObject.SetActive(true);
					m_myTeamHPGage[i].SetSkillBubble(chr);

					m_myTeamHPGage[i].InitCoolTime(chr);
					m_myTeamHPGage[i].SetBuffIconController(chr);
				}
			}
		}

		// Opponent gauges beyond the end of BattlePetList are hidden. A present pet uses the
		// character at the same index in OtherPetDic.
		for(int i = 0; i < m_otherTeamHPGage.Length; i++)
		{
			PetInfo petinfo = null;
			if(i < info.BattlePetList.Count)
				petinfo = info.BattlePetList[i];

			if(petinfo == null)
			{
				m_otherTeamHPGage[i].PetIconObject.SetActive(false);
				m_otherTeamHPGage[i].m_petIconBase.SetUI(petinfo);
				m_otherTeamHPGage[i].m_HPGage.gameObject.SetActive(false);
			}
			else
			{
				m_otherTeamHPGage[i].PetIconObject.SetActive(true);

				Character chr = ss.OtherPetDic[i];
				chr.TotalMaxHPDelegate.RemoveCallback(m_otherTeamHPGage[i].SetMAXHP);
				chr.TotalMaxHPDelegate.AddCallback(m_otherTeamHPGage[i].SetMAXHP);
				chr.TotalHPDelegate.RemoveCallback(m_otherTeamHPGage[i].SetHP);
				chr.TotalHPDelegate.AddCallback(m_otherTeamHPGage[i].SetHP);

				m_otherTeamHPGage[i].m_petIconBase.SetUI(petinfo);
				m_otherTeamHPGage[i].m_HPGage.gameObject.SetActive(true);
				m_otherTeamHPGage[i].InitCoolTime(chr);
			}
		}
	}
}

public class SeizerResultItem : MonoBehaviour 
{
	public UISprite m_IconSprite;
	public UISprite m_SeizerIconSprite;
	public UILabel m_ItemName;
	public UILabel m_ItemCountLabel;
	public GameObject m_NoneObject;

	GameObject m_myObject;

	void Awake()
	{
		m_myObject = gameObject;
	}

	public void SetActive(bool active)
	{
		m_myObject.SetActive(active);
	}

	/// <summary>
	/// Resets every part first. The count label is shown only for counts above 0 (3 shows "X 3", 0
	/// hides it). Exactly one icon is shown: the Seizer sprite when isseizer is true, the item
	/// sprite otherwise.
	/// </summary>
	public void Init(string iconname, int itemcount, string name, bool isseizer)
	{
		m_NoneObject.SetActive(false);
		m_SeizerIconSprite.gameObject.SetActive(false);
		m_IconSprite.gameObject.SetActive(false);

        if (itemcount <= 0)
            m_ItemCountLabel.gameObject.SetActive(false);
        else
        {
            m_ItemCountLabel.gameObject.SetActive(true);
            m_ItemCountLabel.text = string.Format("X {0}", itemcount);
        }

		if(isseizer)
		{
			m_SeizerIconSprite.gameObject.SetActive(true);
			m_SeizerIconSprite.spriteName = iconname;
		}
		else
		{
			m_IconSprite.gameObject.SetActive(true);
			m_IconSprite.spriteName = iconname;
		}
		m_ItemName.text = name;
	}

	/// <summary>
	/// An id missing from ItemTable shows the none placeholder with an empty name. A known item
	/// shows its icon and name and leaves the count label as it was.
	/// </summary>
	public void Init(int itemid)
	{
		ItemProperty property = Table<ItemTable, ItemProperty>.GetProperty(itemid);

		if(property == null)
		{
			m_NoneObject.SetActive(true);
			m_ItemName.text = string.Empty;
			m_ItemCountLabel.gameObject.SetActive(false);
			m_SeizerIconSprite.gameObject.SetActive(false);
			m_IconSprite.gameObject.SetActive(false);
		}
		else
		{
			m_NoneObject.SetActive(false);
			m_SeizerIconSprite.gameObject.SetActive(false);
			m_IconSprite.gameObject.SetActive(true);
			m_IconSprite.spriteName = property.IconName;
			m_ItemName.text = property.Name;
		}
	}
}

public class SeizerTowerDetailInfo : SeizerTowerIcon 
{
	public UISprite m_ResourceSprite;
	public UISprite m_LevelSprite;

	protected override void SetInfo()
	{
		// The resource sprite is hidden when CheckResource returns null or an empty string.
		string sptName = CheckResource(m_myProperty.ResourceType, false, false, true);

		if (string.IsNullOrEmpty(sptName))
		{
			m_ResourceSprite.gameObject.SetActive(false);
		}
		else
		{
			m_ResourceSprite.gameObject.SetActive(true);
			m_ResourceSprite.spriteName = sptName;
		}

		//별표
		int level;
		// The player's tower level is used when TowerInfoList holds the tower ID, otherwise the
		// table's DefaultLevel. That level is the only argument of the TOWER_STAR_NAME format,
		// which gives the star sprite name.
		PKT_GetSeizerInfoResult playerinfo = cPacketManager.Instance.GetSeizerInfoResult();
		if (playerinfo.TowerInfoList.ContainsKey(m_myProperty.ID))
		{
			level = playerinfo.TowerInfoList[m_myProperty.ID].Level;
		}
		else
		{
			level = m_myProperty.DefaultLevel;
		}

		m_LevelSprite.spriteName = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("TOWER_STAR_NAME").text, level);
	}
}
