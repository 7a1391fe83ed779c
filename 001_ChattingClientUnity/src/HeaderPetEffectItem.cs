/*
 * Draws one row of a leader-effect list: the effect name, condition pet-type icons, the effect's
 * buff icon and selection markers, plus tooltips for the buff icon and the condition icons. The
 * scroll view calls SetUI for each visible row. When it passes the pet types met by the equipped
 * pets, each condition icon is dimmed unless its type is in that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeaderPetEffectItem : InfiniteObjectInfo
{
	public UILabel m_EffectName;
	public UISprite m_DCSprite;
	public UILabel m_DCName;
	public GameObject m_SelectBack;
	
	private HeaderPetEffectProperty m_Property;
	private DamageConditionProperty m_conditionProperty;
	
	//효과 선택
	public GameObject m_SelectObj;
	
	//조건이 될 수 있는 펫 타입
	public PetAreaType[] m_PetAreaType = new PetAreaType[5];
	

	/// <summary>
	/// When IsChange is true, m_SelectBack is shown on rows that are not selected; when it is
	/// false, it stays hidden.
	/// </summary>
	public void SetUI(bool IsChange, HeaderPetEffectProperty property, bool IsSelect, List<PetLibraryTable.PETTYPE> selectList = null)
	{
		m_Property = property;		
		m_SelectObj.SetActive(IsSelect);
		
		//극대화 여부에 따라 보여지는 사이드 배치
		if(IsChange == true)		
			m_SelectBack.SetActive(!IsSelect);
		else
			m_SelectBack.SetActive(false);
		
		m_EffectName.text = m_Property.Name;
		
		
		//리더 조건		
		for(int i = 0; i < m_Property.Condition.Length; ++i)
		{
			//비어있으면
			if(m_Property.Condition[i].m_ConditionType == HeaderPetEffectAction.EffectConditionType.NONE)
			{
				// Conditions of type NONE hide their icon slot completely.
				m_PetAreaType[i].m_Object.SetActive(false);				
			}
			else
			{
				m_PetAreaType[i].m_SpriteType.spriteName = PetLibraryTable.GetAreaIcon(m_Property.Condition[i].m_TYPE);
	
				//극대화 여부에 따라 보여지는 사이드 배치
				if(selectList != null)
				{
					if(selectList.Contains((PetLibraryTable.PETTYPE)m_Property.Condition[i].m_TYPE))
					{
						m_PetAreaType[i].m_SpriteDisable.gameObject.SetActive(false);						
						// Removing a matched type means a second condition of the same type needs
						// a second copy in the list. For example, list [A] with conditions A and A
						// lights the first icon and dims the second. The caller's list is changed.
						selectList.Remove((PetLibraryTable.PETTYPE)m_Property.Condition[i].m_TYPE);
					}
					else
					{
						m_PetAreaType[i].m_SpriteDisable.gameObject.SetActive(true);
					}
				}
				else
				{
					m_PetAreaType[i].m_SpriteDisable.gameObject.SetActive(false);
				}
				
				
				m_PetAreaType[i].m_Object.SetActive(true);
			}
		}
		
		//효과 정보
		m_DCName.text = m_Property.EffectName;
		
		m_conditionProperty = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(m_Property.DamageConditionID);
		if(m_conditionProperty == null)
		{
			// Without a damage condition row, the sprite keeps whatever the recycled row showed
			// before.
			return;
		}
		
		//액션정보가 0이면
		if(m_conditionProperty.ActionInfoList.Count == 0)
		{
			m_DCSprite.spriteName = string.Empty;
			return;
		}
		
		// Only the first action's buff icon is shown.
		BuffIconProeprty buffproperty = BuffIconTable.GetBuffIconProperty(m_conditionProperty.ActionInfoList[0].Action);
		m_DCSprite.spriteName = buffproperty.BuffIconName;
	}
	
	/// <summary>
	/// Effect Name 툴팁
	/// 리더 조건 툴팁
	/// </summary>
	/// <param name="obj"></param>
	private void OnBtnToolTip(GameObject obj)
	{
		if(m_DCSprite.gameObject == obj)
		{
			ToolTipManager.Instance.ShowTextToolTip(obj, m_Property.EffectName);
			return;
		}
		
		// Condition tooltips use the same index as the icons, so each icon's text comes from its
		// own condition entry.
		for(int i = 0; i < m_PetAreaType.Length; ++i)
		{
            if (m_PetAreaType[i].m_SpriteType.gameObject == obj)
			{
				ToolTipManager.Instance.ShowTextToolTip(obj, PetLibraryTable.GetAreaText(m_Property.Condition[i].m_TYPE));
				break;
			}
		}
	}
}
