/*
 * Drives the main character's skill slot bar. Awake gathers the UIIconSkillSlot children of
 * m_SkillParents in child order. InitSkill resets every slot's owner, cooldown, property and
 * event, and SetSkillIcon then binds skill i to slot i. Slots whose skill needs a higher character
 * level are kept in m_LockSkills, which SetLockSkillIcon drains as those levels are reached.
 * InitWindow and ReloadWindow run through the ConditionUI callbacks wired by the base class.
 */
using UnityEngine;
using System.Collections.Generic;

public class FieldWindowAction : ConditionUIActionPanel
{
	private static FieldWindowAction m_Instance = null;
	public GameObject m_SkillParents;

	public static GameObject MyObject = null;

	protected List<UIIconSkillSlot> m_SkillList = new List<UIIconSkillSlot>();
	private List<UIIconSkillSlot> m_LockSkills = new List<UIIconSkillSlot>();

	public static FieldWindowAction Instance
	{
		get
		{
			// Looks up the component on MyObject, so an instance's Awake must have run first.
			if( m_Instance == null )
			{
				m_Instance = MyObject.GetComponent<FieldWindowAction>();
			}
			
			return m_Instance;
		}
	}

	public List<UIIconSkillSlot> LockSkills {
		get {	
			return m_LockSkills;
		}
	}

	protected override void Awake ()
	{
		base.Awake ();
		
		MyObject = gameObject;

		// Children without a slot are skipped, so slot indexes count only the children that have
		// one.
		for( int i = 0; i < m_SkillParents.transform.childCount; ++i )
		{
            UIIconSkillSlot icon = m_SkillParents.transform.GetChild(i).GetComponent<UIIconSkillSlot>();
			
			if( icon == null )
				continue;
			
			m_SkillList.Add( icon );
		}
	}
	
	private void ResetSkillIcon()
	{
		foreach( UIIconSkillSlot Iconslot in m_SkillList )
		{
			Iconslot.gameObject.SendMessage( "ResetSkillIcon" );
		}
	}

	private void InitAISKill( int slot )
	{	
		UIIconSkillSlot selectedSkill = m_SkillList[ slot ];
		selectedSkill.gameObject.SendMessage( "OnClick", SendMessageOptions.DontRequireReceiver );		
	}

	private void DoClick( int slot )
	{
		UIIconSkillSlot selectedSkill = m_SkillList[ slot ];
		selectedSkill.SendMessage( "DoClick", SendMessageOptions.DontRequireReceiver );
	}
	
	protected override void InitWindow (bool enable)
	{	
		if (enable == false)
			return;

		// Cleared first because SetSkillIcon only appends, so each rebuild starts from an empty
		// lock list.
		m_LockSkills.Clear ();

		InitSkill (WorldManager.Instance.MainCharacter);
		SetSkillIcon (WorldManager.Instance.MainCharacter);
	}

	public void SetTutorialModeUI ()
	{
		int currentquest = QuestManager.Instance.ProgressQuestGrande;

		// At quest 2 or lower every slot is hidden; above that the bar is rebuilt the same way
		// InitWindow does it.
		if (currentquest <= 2) {
			for (int i = 0; i < m_SkillList.Count; i++) {
				m_SkillList [i].gameObject.SetActive (false);
			}
		} else {
			m_LockSkills.Clear ();
			InitSkill (WorldManager.Instance.MainCharacter);
			SetSkillIcon (WorldManager.Instance.MainCharacter);
		}
	}

	protected override void ReloadWindow ()
	{
		// Unlike InitWindow, this skips InitSkill, so slots keep their cooldown state and event.
		m_LockSkills.Clear ();

		SetSkillIcon (WorldManager.Instance.MainCharacter);
	}

	public uint GetCurrentLeaderUID
	{
		get
		{
			if( WorldManager.Instance.MainCharacter == null )
				return 0;
			
			return (uint)WorldManager.Instance.MainCharacter.Property.ID;
		}
	}

	public void InitSkill( Character chr )
	{	
		foreach( UIIconSkillSlot Iconslot in m_SkillList )
		{
			Iconslot.owner = chr;
			Iconslot.InitCoolTime ();
			Iconslot.skillproperty = null;
			Iconslot.m_event = DCEvent.CreateEvent( DCEventType.skillattack );
		}
	}

	public void SetSkillIcon( Character chr )
	{
		for( int i = 0; i < m_SkillList.Count; i++ )
		{	
			// Slots past the skill count are hidden; with 4 slots and 3 skills, slot 3 goes
			// inactive.
			if( chr.HaveSkills.Count <= i )
			{	
				m_SkillList[ i ].gameObject.SetActive( false );
            }
            else
            {
                SkillProperty skillProperty = chr.HaveSkills[i];

                m_SkillList[i].owner = chr;
                m_SkillList[i].SetSkillProperty(skillProperty);
                m_SkillList[i].ChangeCoolTime();
                m_SkillList[i].gameObject.SetActive(true);
			
				// For example, a skill that requires level 10 on a level 8 character stays locked
				// until SetLockSkillIcon sees level 10.
				if(skillProperty.Hero_Lv_Condition > chr.Chrdatainfo.CharLevel)
				{
					m_LockSkills.Add(m_SkillList[i]);
				}
			}
		}
	}
	
	private void SetLockSkillIcon()
	{
		List< int > removelist = new List<int>();
		removelist.Clear ();

		for(int i = 0; i < m_LockSkills.Count; i++)
		{
			if( m_LockSkills[i].skillproperty.Hero_Lv_Condition <= m_LockSkills[i].owner.Chrdatainfo.CharLevel )
			{
				GameObjGenerator.Instance.GenerateEffect( m_LockSkills[i].gameObject, "FX_Skill_Unrock_01", Vector3.zero, LayerMask.NameToLayer("GameUI") );
				
				m_LockSkills[i].SetSkillProperty( m_LockSkills[i].skillproperty );
				
				RealTimeAlramManager.Instance.ShowAlram( RealTimeAlramAction.AlramType.SKILL_UNLOCK, m_LockSkills[i].skillproperty.ID );
				
				AlramNpcInfo alramNpcInfo = new AlramNpcInfo();
				alramNpcInfo.Type = 0;
				alramNpcInfo.TabType = 208;
				
				AlramNpcProperty alramNpcProperty = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find( rx => rx.TabType == alramNpcInfo.TabType );
				
				// Without a matching alarm row the slot stays in m_LockSkills, so the unlock
				// effect and alert repeat on the next call.
				if( alramNpcProperty == null )
					continue;
				
				alramNpcInfo.Property = alramNpcProperty;
				alramNpcInfo.ID = m_LockSkills[i].skillproperty.ID;
				alramNpcInfo.Count = 0;
				
				IngamePlay.Instance.AddAlramNcpInfo( alramNpcInfo );
				
				removelist.Add( m_LockSkills[i].skillproperty.ID );
			}
		}
		
		// Removal goes by skill ID, so every locked slot holding a listed ID leaves the list at
		// once.
		m_LockSkills.RemoveAll( rx => removelist.Contains( rx.skillproperty.ID ) );
	}
}
