/*
 * Drives the in-game quest HUD. When the window is enabled it sets up the auto-move button, binds
 * the quest hero's HP gauge and buff icons, resets the gold counter, hands AddGold to whichever
 * manager reports gold, and then fills the event buff slots. The auto flag is written through
 * AutoMoveCurrent, whose setter copies it to QuestManager and GrobalVariableTable. Toggling also
 * saves it under the "AutoMove" player pref, which InitAuto reads back. Buff slots are gathered
 * once in Awake, so SetBuffList relies on Awake having run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestWindowAction : ConditionUIActionPanel
{
	/// <summary>
	/// Set only by the first instance's Awake; later instances leave it pointing at the first, and
	/// nothing here clears it.
	/// </summary>
	static private QuestWindowAction m_Instance = null;
	static public QuestWindowAction Instance
	{
		get { return m_Instance; }
	}

	public DefaultUserInfo m_DefaultInfo;
	public UILabel m_CharLevel;

	public GameObject m_AutoPlayObject;
	public Gauge m_Gauge;
	public GameObject m_BossObject;
	public Gauge m_BossGauue;

	public UILabel m_GoldLabel;
	public GameObject m_Goldobject;
	private int m_CurruntCold = 0;

	private bool m_automovePossible = false;
	private bool m_automoveCurrent = false;

	/// <summary>
	/// Assigning the field directly would leave QuestManager and GrobalVariableTable holding the
	/// old flag.
	/// </summary>
	private bool AutoMoveCurrent
	{
		get
		{
			return m_automoveCurrent;
		}
		set
		{
			m_automoveCurrent = value;
			QuestManager.Instance.AutoMoveCurrent = value;
			GrobalVariableTable.IsAutoMoveCurrent = value;
		}
	}

	private UIIconSlot m_autoiconSlot = null;

	public UITable buffListUITable;
	
	private List<BuffIconInfo> m_eventbuffList = new List<BuffIconInfo>();

	public BuffIconController m_bufficonController = new BuffIconController();

	public GameObject m_BottomLeft;

	// Parents of the intrusion warning and of the dropped intrusion box.
	public GameObject m_WarningParent;
	public GameObject m_BlackHoleParent;
    
	protected override void Awake()
	{
		base.Awake();
		
		if (m_Instance == null)
			m_Instance = this;
		
		// Children added to the table after Awake are not picked up as buff slots.
		int count = buffListUITable.transform.childCount;
		m_eventbuffList.Clear();

		for (int i = 0; i < count; ++i)
		{
			m_eventbuffList.Add(buffListUITable.transform.GetChild(i).GetComponent<BuffIconInfo>());
		}
	}

	protected override void Start()
	{
		IngamePlay.Instance.m_mainuiPanel = gameObject;
		base.Start();
	}

	private void DestroyEffect()
	{
	}

	/// <summary>
	/// Disabling only calls DestroyEffect, while enabling rebuilds every HUD part, so re-enabling
	/// the window resets the gold display to zero.
	/// </summary>
	protected override void InitWindow(bool enable)
	{
		if (!enable)
		{
			DestroyEffect();
		}
		else
		{
			InitAuto();
			InitCharacter();
			StartQuest();
			SetBuffList();
		}
	}

	public void SetTutorialModeUI()
	{
		m_BossObject.SetActive(false);
		InitCharacter();
	}

	protected override void ReloadWindow()
	{
		Character Hero = WorldManager.Instance.MainCharacter;
		// If the main character has no quest navigation yet, one is created and immediately given
		// the current auto state, so it starts in step with the button.
		if (Hero.QuestNavComponent == null)
		{
			GameObjGenerator.Instance.CreateQuestNavigationObject(Hero);
			Hero.QuestNavComponent.ReloadAuto(AutoMoveCurrent);
		}

		Character Target = PartyManager.Instance.QuestHeroCharacter;
		// The remove-then-add pair lets repeated calls register each gauge method once rather than
		// stacking copies.
		Target.TotalHPDelegate.RemoveCallback(m_Gauge.SetValue);
		Target.TotalHPDelegate.AddCallback(m_Gauge.SetValue);
		Target.TotalMaxHPDelegate.RemoveCallback(m_Gauge.SetMaxValue);
		Target.TotalMaxHPDelegate.AddCallback(m_Gauge.SetMaxValue);

		m_bufficonController.Init(Target);
	}

	private void InitCharacter()
	{
		m_DefaultInfo.Initialize((int)WorldManager.Instance.MainCharacter.CharacterIndex);

		SetLevel(WorldManager.Instance.MainCharacter.Chrdatainfo.CharLevel);

		Character Target = PartyManager.Instance.QuestHeroCharacter;
		Target.TotalHPDelegate.RemoveCallback(m_Gauge.SetValue);
		Target.TotalHPDelegate.AddCallback(m_Gauge.SetValue);
		Target.TotalMaxHPDelegate.RemoveCallback(m_Gauge.SetMaxValue);
		Target.TotalMaxHPDelegate.AddCallback(m_Gauge.SetMaxValue);

		m_bufficonController.Init(Target);
	}
	
	public void SetLevel(int level)
	{
		if (m_CharLevel == null)
		{
			return;
		}

		m_CharLevel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, level);
	}

	private void StartQuest()
	{
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TutorialMode))
		{
			m_Goldobject.SetActive(false);
		}
		else
		{
			m_Goldobject.SetActive(true);
		}

		// Reset to zero so the first AddGold animates up from 0.
		m_CurruntCold = 0;
		m_GoldLabel.text = string.Format("{0}", m_CurruntCold);
		m_BossObject.SetActive(false);


		// Unlimited quests report gold through UnlimitedManager and the others through
		// QuestManager; plain assignment replaces any handler an earlier window set.
		if(QuestManager.Instance.selectedquest.IsUnlimitedQuest())
		{
			SingletonMonoBehaviour<UnlimitedManager>.Instance.m_eventAccumGold = AddGold;
		}
		else
		{
			QuestManager.Instance.m_eventaccumGoldFunc = AddGold;
		}
	}

	private void InitBossObject(Character boss)
	{
		m_BossObject.SetActive(true);

		boss.TotalHPDelegate.RemoveCallback(m_BossGauue.SetValue);
		boss.TotalHPDelegate.AddCallback(m_BossGauue.SetValue);
		boss.TotalMaxHPDelegate.RemoveCallback(m_BossGauue.SetMaxValue);
		boss.TotalMaxHPDelegate.AddCallback(m_BossGauue.SetMaxValue);
	}

	private void RemoveBoss(Character boss)
	{
		m_BossObject.SetActive(false);

		boss.TotalHPDelegate.RemoveCallback(m_BossGauue.SetValue);
		boss.TotalMaxHPDelegate.RemoveCallback(m_BossGauue.SetMaxValue);
	}

	/// <summary>
	/// Treats gold as the new total, not an increment: with 120 shown and gold 150, the label
	/// counts from 120 to 150 over 0.5 s and 150 becomes the stored value.
	/// </summary>
	private void AddGold(int gold)
	{
		mUIGameUtil.LabelAnimation(m_GoldLabel, m_CurruntCold, gold, 0.5f);
		m_CurruntCold = gold;
	}
	//-------------------AUTO
	virtual protected bool CheckAutoMovePossible()
	{
		return true;
	}

	/// <summary>
	/// Like CheckAutoMovePossible, this defaults to true; subclasses override these to hide the
	/// auto button or to refuse the saved setting.
	/// </summary>
	virtual protected bool CheckAutoMoveUsePossible()
	{
		return true;
	}

	virtual protected void InitAuto()
	{
		// When auto use isn't allowed, the button is hidden and the flag is forced off without
		// reading the saved preference.
		if (CheckAutoMoveUsePossible() == false)
		{
			m_AutoPlayObject.SetActive(false);
			AutoMoveCurrent = false;
			return;
		}

		m_automovePossible = CheckAutoMovePossible();

		bool automove = false;
		// GetInt returns 0 for a missing key, so auto-move starts off until it has been turned on
		// once; a saved 1 is ignored while moving isn't possible.
		if (PlayerPrefs.GetInt("AutoMove") == 1 && m_automovePossible)
			automove = true;
		else
			automove = false;

		AutoMoveCurrent = automove;
		m_autoiconSlot = m_AutoPlayObject.GetComponent<UIIconAutoSkill>();
		if (m_autoiconSlot == null)
		{
			m_autoiconSlot = m_AutoPlayObject.AddComponent<UIIconAutoSkill>();
		}
		m_autoiconSlot.InitEffect((int)ButtonEffectTable.BUTTONTYPE.AUTO);
		SetAutoMoveButton();
		m_AutoPlayObject.SetActive(true);
	}

	/// <summary>
	/// Colors the button white when on and in its disabled color when off, toggles the slot effect,
	/// and pushes the flag to quest navigation when it exists.
	/// </summary>
	private void SetAutoMoveButton()
	{
		UIButton _btn = m_AutoPlayObject.GetComponent<UIButton>();
		if (_btn != null)
		{
			if (AutoMoveCurrent == true)
			{
				_btn.hover = Color.white;
				_btn.defaultColor = Color.white;
				_btn.UpdateColor(true, false);
			}
			else
			{
				_btn.hover = _btn.disabledColor;
				_btn.defaultColor = _btn.disabledColor;
				_btn.UpdateColor(false, false);
			}
		}
		if (AutoMoveCurrent)
		{
			m_AutoPlayObject.GetComponent<UIIconSlot>().EffectObj.SetActive(true);
		}
		else
		{
			m_AutoPlayObject.GetComponent<UIIconSlot>().EffectObj.SetActive(false);
		}

		if (WorldManager.Instance.MainCharacter.QuestNavComponent != null)
		{
			WorldManager.Instance.MainCharacter.QuestNavComponent.ReloadAuto(AutoMoveCurrent);
		}
	}

	virtual public void BtnAutoMove()
	{
		// SetAutoMove's refusal dialogs set StopFight, which then blocks this button.
		if (WorldManager.Instance.StopFight == true)
			return;

		SetAutoMove();
	}

	protected void SetAutoMove()
	{
		// Any running cooldown is stopped first; starting the coroutine by its string name is what
		// lets StopCoroutine find it by name.
		StopCoroutine("BtnTimeDisable");

		PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
		// Level check with a one-level allowance: with a threshold of 10, Level 9 passes (10 < 10
		// is false) while Level 8 is refused (9 < 10).
		if (userinfo.Level + 1 < GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.AUTOMOVELEVEL))
		{
			WorldManager.Instance.StopFight = true;
			WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel,
			 string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("NOTAUTOMOVELEVEL").text
				, GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.AUTOMOVELEVEL)),
				null, null, null);
			
			return;
		}

		if(!QuestManager.Instance.selectedquest.AutoMoveQuest)
		{
			WorldManager.Instance.StopFight = true;
			WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel,
				string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("NOTAUTOMOVESTAGE").text),
				null, null, null);

			return;
		}

		QuestNavigation navigation = WorldManager.Instance.MainCharacter.QuestNavComponent;
		UIIconSlot iconSlot = m_AutoPlayObject.GetComponent<UIIconSlot>();
		// Without navigation or an icon slot, nothing toggles and the cooldown is not restarted.
		if (navigation == null || iconSlot == null)
			return;

		AutoMoveCurrent = !AutoMoveCurrent;

		iconSlot.EffectObj.SetActive(AutoMoveCurrent);
		// Saved so that InitAuto restores the choice the next time the window opens.
		PlayerPrefs.SetInt("AutoMove", (AutoMoveCurrent) ? 1 : 0);
		SetAutoMoveButton();
		// Disables the button collider for one second to throttle repeated taps.
		StartCoroutine("BtnTimeDisable", 1.0f);

		navigation.OnAuto(AutoMoveCurrent);
	}

	IEnumerator BtnTimeDisable(float WaitFloat)
	{
		m_AutoPlayObject.collider.enabled = false;
		yield return new WaitForSeconds(WaitFloat);
		m_AutoPlayObject.collider.enabled = true;
	}

	public void SetBuffList()
	{
		// Every slot is deactivated first; only the first idx slots then receive a buff.
		for (int i = 0; i < m_eventbuffList.Count; ++i)
		{
			m_eventbuffList[i].gameObject.SetActive(false);
		}

		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		UserBuffInfo buffInfo = info.UserInfo2Buff;
		int idx = 0;
		
		foreach (BuffInfo buffData in buffInfo.BuffList)
		{
			if (buffData.BuffGroup == EventBuffGroupType.Guild)
				continue;

			// Time left = LeftTime minus the real time passed since SceneTime. Guild buffs and
			// expired ones are skipped. Slots fill in order; live buffs beyond the child slots
			// are not shown.
			double sec = buffData.LeftTime - (Time.realtimeSinceStartup - buffData.SceneTime);
			if (sec > 0 && idx < m_eventbuffList.Count)
			{
				m_eventbuffList[idx].m_TagetObject = gameObject;
				m_eventbuffList[idx].Buffinfo = buffData;
				idx++;
			}
		}
		buffListUITable.Reposition();
	}
}
