/*
 * Describes what unlocking or buying a character costs and requires, along with an optional bundle
 * of up to eight items and their counts, all read from XML attributes. The numbered item fields
 * are gathered into arrays on first access, and IsSetItem checks whether any bundle slot is
 * filled.
 */
using UnityEngine;
using System.Xml.Serialization;

public class CreateCharacterInfoProperty : BaseProperty
{
	// What OpenView holds: hidden, shown, or shown locked until friends are invited.
	public enum OPENVIEW_TYPE
	{
		OPENVIEW_FALSE = 0,
		OPENVIEW_TRUE = 1,
		NEED_FRIEND = 2,
	}

	[XmlAttribute("ClearLevel")] public uint ClearLevel;
	[XmlAttribute("ClearQuest")] public uint ClearQuest;
	[XmlAttribute("OpenCharacterID")] public uint OpenCharacterID;
	[XmlAttribute("BuyGem")] public uint NeedGem;
	[XmlAttribute("BuyGold")] public uint NeedGold;
	/// <summary>
	/// OpenView is a plain int holding an OPENVIEW_TYPE value, so compare it after casting.
	/// </summary>
	[XmlAttribute("OpenView")] public int OpenView;
	[XmlAttribute("NewCharacter")] public bool NewCharacter = false;
	[XmlAttribute("NeedWon")] public uint NeedWon;
    [XmlAttribute("NeedDollar")] public float NeedDollar;

	[XmlAttribute("SetID1")] public uint SetItemID1;
	[XmlAttribute("SetID2")] public uint SetItemID2;
	[XmlAttribute("SetID3")] public uint SetItemID3;
	[XmlAttribute("SetID4")] public uint SetItemID4;
	[XmlAttribute("SetID5")] public uint SetItemID5;
	[XmlAttribute("SetID6")] public uint SetItemID6;
	[XmlAttribute("SetID7")] public uint SetItemID7;
	[XmlAttribute("SetID8")] public uint SetItemID8;
	
	private const int SETITEM_MAX = 8;
	private uint[] m_setitemID;
	
	[XmlAttribute("Count_1")] public uint SetItemCount1;
	[XmlAttribute("Count_2")] public uint SetItemCount2;
	[XmlAttribute("Count_3")] public uint SetItemCount3;
	[XmlAttribute("Count_4")] public uint SetItemCount4;
	[XmlAttribute("Count_5")] public uint SetItemCount5;
	[XmlAttribute("Count_6")] public uint SetItemCount6;
	[XmlAttribute("Count_7")] public uint SetItemCount7;
	[XmlAttribute("Count_8")] public uint SetItemCount8;
	private uint[] m_setitemCount;
	
	/// <summary>
	/// Built from SetItemID1..8 on the first read and cached, so later changes to those fields are
	/// not reflected. Index i matches SetID(i+1) and pairs with SetItemCount[i].
	/// </summary>
	public uint[] SetItemID
	{
		get
		{
			if(null == m_setitemID)
			{
				m_setitemID = new uint[SETITEM_MAX];
				m_setitemID[0] = SetItemID1;
				m_setitemID[1] = SetItemID2;
				m_setitemID[2] = SetItemID3;
				m_setitemID[3] = SetItemID4;
				m_setitemID[4] = SetItemID5;
				m_setitemID[5] = SetItemID6;
				m_setitemID[6] = SetItemID7;
				m_setitemID[7] = SetItemID8;
			}
			return m_setitemID;
		}
	}
	
	/// <summary>
	/// Uses the same lazy caching as SetItemID, taking its values from Count_1..Count_8.
	/// </summary>
	public uint[] SetItemCount
	{
		get
		{
			if(null == m_setitemCount)
			{
				m_setitemCount = new uint[SETITEM_MAX];
				m_setitemCount[0] = SetItemCount1;
				m_setitemCount[1] = SetItemCount2;
				m_setitemCount[2] = SetItemCount3;
				m_setitemCount[3] = SetItemCount4;
				m_setitemCount[4] = SetItemCount5;
				m_setitemCount[5] = SetItemCount6;
				m_setitemCount[6] = SetItemCount7;
				m_setitemCount[7] = SetItemCount8;
			}
			return m_setitemCount;
		}
	}
	
	/// <summary>
	/// Returns true when at least one of the eight IDs is nonzero. Counts are not checked, so a
	/// slot with an ID and a count of 0 still counts as filled.
	/// </summary>
	public bool IsSetItem()
	{
		for(int i=0; i<SETITEM_MAX; ++i)
		{
			if(0 != SetItemID[i])
			{
				return true;
			}
		}
		return false;
	}
}
