/*
 * Preview scene sequence that shows a character's skills on a spawned hero facing a fixed target
 * monster. Awake gathers the skill icon slots under m_SkillParents. OnActivateWindow moves the
 * main camera to the camera anchor, spawns the hero from the game state's CharacterIndex and the
 * monster from m_TargetMonsterID, and then fills the icons. Clicking an icon makes the hero use
 * that skill, and OnDestroy removes both spawned characters.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreViewSkillSequence : GameSeqence 
{
	//--------------------
    // Public Var
    //--------------------
	public Transform m_cameraTrans;
	public Transform m_heroTrans;
	public Transform m_targetTrans;
	
	public GameObject m_SkillParents;
	
	//--------------------
	// Private Var
	//--------------------
	private Character m_heroCharacter;
	private Character m_monsterCharacter;
	
	/// <summary>
	/// Character table ID of the target monster; it can be changed in the Inspector because the
	/// field is public.
	/// </summary>
	public int m_TargetMonsterID = 37415211;
	
	List<UIInvenSkill> m_SkillList = new List<UIInvenSkill>();
	
	private void Awake()
	{
		m_SkillList.Clear();
		
		// Slot order follows child order, and SetSkillIcon maps slot i to the character's skill i,
		// so reordering the children reorders the skills; children without a UIInvenSkill are
		// skipped.
		for( int i = 0; i < m_SkillParents.transform.childCount; i++)
		{
			UIInvenSkill skillCtr = m_SkillParents.transform.GetChild(i).GetComponent<UIInvenSkill>();
			
			if( skillCtr == null)
				continue;
			
			m_SkillList.Add(skillCtr);
		}
	}
	
	//--------------------
    // Method
    //--------------------
	private void OnActivateWindow()
	{
		Transform cameraTrans = Camera.main.transform;
		
		cameraTrans.position = m_cameraTrans.position;
		cameraTrans.rotation = m_cameraTrans.rotation;
		
		CreateHero();
		CreateMonster();
	}
	
	private void CreateHero()
	{
		// MyGameState must be a PreviewSkillState; any other state makes this cast null.
		PreviewSkillState state = MyGameState as PreviewSkillState;
		
		CharacterProperty heroPrototype = Table<CharacterTable, CharacterProperty>.GetProperty( state.CharacterIndex );
		
		GameObject object1 = GameObjGenerator.Instance.generateCharacter( heroPrototype.Prefab,
													m_heroTrans.position,
													m_heroTrans.rotation );
		
		m_heroCharacter = object1.GetComponent<Character>();
		
		m_heroCharacter.Initilize();
		
		// Icons are filled only after the hero exists, because OnClickSkillIcon acts on
		// m_heroCharacter.
		SetSkillIcon( state.CharacterIndex );
	}
	
	private void CreateMonster()
	{
		CharacterProperty monsterPrototype = Table<CharacterTable, CharacterProperty>.GetProperty( m_TargetMonsterID );
		
		GameObject object1 = GameObjGenerator.Instance.generateCharacter( monsterPrototype.Prefab,
													m_targetTrans.position,
													m_targetTrans.rotation );
		
		m_monsterCharacter = object1.GetComponent<Character>();
		
		m_monsterCharacter.Initilize();
	}
	
	private void OnDestroy()
	{
		// Both spawned characters are destroyed along with the sequence, so they do not outlive
		// the preview.
		if( m_heroCharacter != null )
		{
			Destroy(m_heroCharacter.gameObject);
			m_heroCharacter = null;
		}
		
		if( m_monsterCharacter != null )
		{
			Destroy(m_monsterCharacter.gameObject);
			m_monsterCharacter = null;
		}
	}
	
	//--------------------
	// Skill
	//--------------------
	void SetSkillIcon(int index)
	{
		for( int i = 0; i < m_SkillList.Count; ++i )
		{
			// Slots beyond the character's last defined skill get null and are hidden.
			SkillProperty skill = SkillTable.GetSkillPerperty( (uint)index, i, 1 );
			
			if( skill == null )
			{
				m_SkillList[i].gameObject.SetActive(false);
			}
			else
			{
				m_SkillList[i].gameObject.SetActive(true);
				
				m_SkillList[i].SetUI( 1, skill.ID, UIInvenSkill.SKILL_TYPE.CHARACTER);
				
				m_SkillList[i].MessageWindow = this;
			}
		}
	}
	
	void OnClickSkillIcon( UIInvenSkill skill)
	{
		// SetSkill runs first, so the clicked skill's property is already set when the skillattack
		// state is enabled.
		m_heroCharacter.SetSkill( skill.property, null);
		 m_heroCharacter.Machine.EnableState( StateGroupType.Character, StateType.skillattack);
	}
}
