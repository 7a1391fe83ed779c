/*
 * Drives one pet slot of a tower's equip panel. Init records the slot number and the number of
 * open slots, marks the slot empty with a PetUID of -1, and loads the selected tower's pet for
 * that slot from the seizer info packet. A slot without a pet is shown locked unless its number is
 * below that count. The SetPetinfo overloads and ClearInfo change what the slot shows, and a click
 * on an unlocked slot forwards its number to m_PanelObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class TowerEquipPetInfo : MonoBehaviour 
{
	private const string EMPTY_PET_BG = "cha_party_back";
	private const string EMPTY_PET = "Inven_pet";

	public GameObject m_PanelObject;

	public GameObject m_LockObject; 
	public UISprite m_LockLevelStar;
	public UILabel m_LockLevelText;

	public UISprite m_DownArrow;
	public UISprite m_TurnArrow;
	public UILabel m_StateLabel;

	public UILabel m_BossLabel;

	public PetIconItemBase m_PetIcon;

	private int m_slotNumber;
	private int m_maxNumber;
	private long m_PetUID;
	/// <summary>
	/// -1 means no pet is placed here; IsSelectAble relies on this.
	/// </summary>
	public long PetUID
	{
		get{ return m_PetUID; }
	}
	private bool m_LockSlot = true;
    public bool IsLock
    {
        get{ return m_LockSlot; }
        set{ m_LockSlot = value; }
    }
	
	public void Init(int number, int max)
	{
		m_slotNumber = number;
		m_maxNumber = max;
		m_PetUID = -1L;

		SetPetInfo();
		
		m_DownArrow.gameObject.SetActive(false);
		m_TurnArrow.gameObject.SetActive(false);
	}

	public void SetLcokText(int nLevel)
	{
		if(m_LockLevelText == null)
			return;
			
		if( m_LockLevelStar == null)
			return;

		m_LockLevelText.text = string.Format(
			Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text,
			nLevel);
		
		// Two-digit sprite suffix, e.g. level 5 gives "Star_05".
		m_LockLevelStar.spriteName = string.Format("Star_{0}", nLevel.ToString("00"));
		
	}
	
	public void SetBossObject()
	{
		m_LockObject.SetActive(false);
	}

	public void SetDownArrow(bool bActive)
	{
		m_DownArrow.gameObject.SetActive(bActive);	
	}
	
	public void SetTurnArrow(bool bActive)
	{
		m_TurnArrow.gameObject.SetActive(bActive);	
	}

	public void ResetObject()
	{
		m_LockObject.SetActive(true);
		if(m_StateLabel != null)
			m_StateLabel.gameObject.SetActive(false);
		if(m_PetIcon != null)
			m_PetIcon.DefaultPet();
	}

	private void SetPetInfo()
	{
		PKT_GetSeizerInfoResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetSeizerInfoResult) as PKT_GetSeizerInfoResult;
		Dictionary<int, SeizerTowerPet> pets = packet.GetTowerPetDic(SingletonMonoBehaviour<SeizerManager>.Instance.SelectTowerID);

		if(pets.ContainsKey(m_slotNumber) == false)
		{
			ResetObject();
			// For example, with max 3 the slot numbers below 3 are opened and higher ones stay
			// locked.
			if(m_slotNumber < m_maxNumber)
			{
				m_LockObject.SetActive(false);
			    IsLock = false;
			}
			return;
		}
		
		SetPetinfo(pets[m_slotNumber]);
		// SetPetinfo does not record the UID, so it is stored here after the display has been
		// filled.
		m_PetUID = pets[m_slotNumber].PetUID2;
	}

	public void SetPetinfo(int petindex, bool isdead = false)
	{
		m_LockObject.SetActive(false);
		IsLock = false;
		if(m_StateLabel != null)
			m_StateLabel.gameObject.SetActive(false);
		if(m_PetIcon != null)
			m_PetIcon.BossIcon(petindex);
	}

	public void SetPetinfo(SeizerTowerPet petinfo)
	{
		m_LockObject.SetActive(false);
		IsLock = false;
		if(m_StateLabel != null)
			m_StateLabel.gameObject.SetActive(false);
		PetInfo pet = cPacketManager.Instance.GetUserInfoResult().PetInventory.Find(x=> x.PetUID == petinfo.PetUID2);
		// A tower pet that is missing from the user's inventory leaves the icon as it was.
		if(pet != null)
			m_PetIcon.SetUI(pet);
	}
	
	public void SetTweenAlpha()
	{
		SetDownArrow(true);
        m_LockObject.SetActive(false);
	}
	
	public void OnClickSlot()
	{
		// Locked slots ignore clicks; DontRequireReceiver means no error when the panel has no
		// OnBtnSlotSelect handler.
		if(IsLock)
			return;
		m_PanelObject.SendMessage("OnBtnSlotSelect", m_slotNumber, SendMessageOptions.DontRequireReceiver);
	}

	public bool IsSelectAble()
	{
		if(PetUID != -1)
			return false;
		return true;
	}
	
	public void ClearInfo()
	{
		m_LockObject.SetActive(false);
		m_PetIcon.DefaultPet();
		m_PetUID = -1L;
	}
}
