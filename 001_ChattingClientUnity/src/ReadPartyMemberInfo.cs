/*
 * Plain holder for one party member's index, mercenary info and pet flag, which default to 0, null
 * and false.
 */
using UnityEngine;

public class ReadPartyMemberInfo {
	
	private int m_index = 0;
	
	private MercenaryInfo m_merInfo = null;
	
	private bool m_isPet = false;
	
	public ReadPartyMemberInfo()
	{
		
	}

	public int Index 
	{
		get { return m_index ; }
		set { m_index = value ; }
	}
	public MercenaryInfo MerInfo 
	{
		get { return m_merInfo ; }
		set { m_merInfo = value ; }
	}
	public bool IsPet 
	{
		get { return m_isPet ; }
		set { m_isPet = value ; }
	}

}
