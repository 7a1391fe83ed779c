/*
 * Infinite scroll view over a list of leader-effect rows. LeaderEffect sets the data, and
 * Initialize counts it and shows an empty-state label when there is none. For each visible row,
 * InitObject forwards the selection state. When both the equipped pets and a leader pet are set,
 * it also passes the list of met pet types from HeaderPetEffectTable.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeaderPetEffectScrollView : CustomInfiniteScrollViewMono<HeaderPetEffectItem>
{
	private List<HeaderPetEffectProperty> m_LeaderEffect = null;
	/// <summary>
	/// A value of -1 means no row is selected.
	/// </summary>
	private int m_SelectEffect;
	
	public List<PetInfo> m_EquipPet;
	public PetInfo m_HeaderPet;
	
	public UILabel m_EmptyEffect;
	
	//==============================Get, Set==============================
	public List<HeaderPetEffectProperty> LeaderEffect
	{
		get{ return m_LeaderEffect; }
		set{ m_LeaderEffect = value; }
	}
	
	public int SelectEffect
	{
		get{ return m_SelectEffect; }
		set{ m_SelectEffect = value; }
	}

	// Use this for initialization
	void Awake()
	{
		AwakeInfinite();
	}


	public override void Initialize ()
	{
		InitInfinite();				
		InitDataInfinite();
	}
	
	public override void ResetInitialize ()
	{
		base.ResetInitialize ();
	}

	
	protected override void InitDataInfinite ()
	{
		// A null list counts as zero rows, which shows the empty label.
		ScrollView.DataNum = (m_LeaderEffect == null)?0:m_LeaderEffect.Count;
		
		if(ScrollView.DataNum == 0)
		{
			m_EmptyEffect.gameObject.SetActive(true);
		}
		else
		{
			m_EmptyEffect.gameObject.SetActive(false);
		}
		
		
		ScrollView.Init();			
	}
	
	
	protected override HeaderPetEffectItem InitObject(GameObject obj, int datapos)
	{
		HeaderPetEffectItem Item = base.InitObject(obj, datapos);
		
		if(Item == null)
		{
			// Rows that the base class cannot bind are hidden.
			obj.SetActive(false);
			return null;
		}
		obj.SetActive(true);
		
		//장착한 펫중에 조건이 된는 정보		
		if(m_EquipPet != null && m_HeaderPet != null)
		{
			List<PetLibraryTable.PETTYPE> typelist = HeaderPetEffectTable.CheckHeaderPetEffect(m_LeaderEffect[datapos], m_EquipPet, m_HeaderPet);
			
			// Each row receives a fresh type list, because SetUI removes entries from it.
			Item.SetUI(true, m_LeaderEffect[datapos], (m_SelectEffect == -1) ? false : m_SelectEffect == datapos, typelist);
		}
		else
		{
			Item.SetUI(false, m_LeaderEffect[datapos], (m_SelectEffect == -1) ? false : m_SelectEffect == datapos);
		}
		
		return Item;
	}	
}
