/*
 * Presents the player's pet inventory as an infinite scroll view of PetIconItemBaseManagement
 * slots. PetInven must be assigned before Initialize, since Initialize and InitDataInfinite read
 * its count; assigning it also applies the sort saved under PetSort. InitObject fills each slot
 * and applies the Condition and ConditionSelect predicates. Sort buttons save the new order and
 * re-sort with Initialize as the callback. An inventory extension result updates the cached
 * inventory size and the count label.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class PetIconScrollView : CustomInfiniteScrollViewMono<PetIconItemBaseManagement>
{
    const uint PET_INVEN_EXTENSION_RES = (uint)ePacketID.PKT_PetInvenExtensionResult;

    PetManager.SORTTYPE m_SortType;

    List<PetInfo> m_PetInven = null;
    public List<PetInfo> PetInven
    {
        get
        {
            return m_PetInven;
        }
        set
        {
            m_PetInven = value;

            // Restores the last sort chosen by the sort buttons. A stored value of 0, which is
            // also the default when nothing is saved, leaves the list in the order given.
            m_SortType = (PetManager.SORTTYPE)PlayerPrefs.GetInt("PetSort", 0);

            if (m_SortType != 0)
                PetManager.Sort(m_SortType, ref m_PetInven, null);
        }
    }

    /// <summary>
    /// Predicate that decides which slots show the alpha overlay through SetAlphaSprite; when it is
    /// null, no slot shows it.
    /// </summary>
    PetManager.PetCondition m_Condition = null;
    /// <summary>
    /// Predicate marking slots as selected; a match also removes the alpha overlay.
    /// </summary>
    PetManager.PetCondition m_ConditionSelect = null;

    public PetManager.PetCondition Condition
    {
        get
        {
            return m_Condition;
        }
        set
        {
            m_Condition = value;
        }
    }

    public PetManager.PetCondition ConditionSelect
    {
        get
        {
            return m_ConditionSelect;
        }
        set
        {
            m_ConditionSelect = value;
        }
    }

    public UILabel m_LabelInvenCount;

    void Awake()
    {
        AwakeInfinite();
    }

    void Start()
    {
        // Registers this object for the pet inventory extension result packet.
        if (cPacketManager.Instance != null)
            cPacket.AddEventPanel(PET_INVEN_EXTENSION_RES, this.gameObject);
    }

    public override void Initialize()
    {
        InitInfinite();
        InitDataInfinite();

        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();

        // Example: 12 pets with an inventory size of 30 show the Inven message text followed by "
        // : 12/30".
        m_LabelInvenCount.text = string.Format("{0} : {1}/{2}",
            Table<InGameMessageTable, GameMessage>.GetProperty("Inven").text,
            PetInven.Count,
            user.UserInfo2Inven.PetInvenSize);
    }

    protected override void InitDataInfinite()
    {
        // One data slot per pet; SetMaxCount can override this count.
        ScrollView.DataNum = m_PetInven.Count;
        ScrollView.Init();
    }

    protected override PetIconItemBaseManagement InitObject(GameObject obj, int datapos)
    {
        PetIconItemBaseManagement item = base.InitObject(obj, datapos);
        if (item == null)
        {
			obj.SetActive(false);
            return null;
        }
		
		// Positions past the end of the list get the default look and return null. For example,
		// datapos 5 with 5 pets gives 4 < 5.
		if(m_PetInven.Count-1 < datapos)
		{
			item.DefaultPet();
			return null;
		}

        obj.SetActive(true);
        item.SetUI(m_PetInven[datapos]);
		
		if( m_Condition != null)
			item.SetAlphaSprite( m_Condition(m_PetInven[datapos]));
		else
			item.SetAlphaSprite( false );
		
		// Selection takes priority over Condition: a selected pet never shows the alpha overlay.
		if( m_ConditionSelect != null && m_ConditionSelect(m_PetInven[datapos]))
		{
			item.SelectPet( m_PetInven[datapos].PetUID );
			item.SetAlphaSprite( false );
		}
		else
		{
			item.SelectPet( 0 );
		}
		
        return item;
    }

    /// <summary>
    /// Toggles between GRADEDOWN and GRADEUP; from any other sort it starts at GRADEDOWN. The
    /// choice is saved before sorting, and Initialize is passed as the sort callback.
    /// </summary>
    void OnBtnSortGrade()
    {
        switch (m_SortType)
        {
            case PetManager.SORTTYPE.GRADEDOWN:
                m_SortType = PetManager.SORTTYPE.GRADEUP;
                break;
            case PetManager.SORTTYPE.GRADEUP:
                m_SortType = PetManager.SORTTYPE.GRADEDOWN;
                break;
            default:
                m_SortType = PetManager.SORTTYPE.GRADEDOWN;
                break;
        }

        PlayerPrefs.SetInt("PetSort", (int)m_SortType);

        PetManager.Sort(m_SortType, ref m_PetInven, Initialize);
    }

    /// <summary>
    /// Same toggle as OnBtnSortGrade, for LEVELDOWN and LEVELUP.
    /// </summary>
    void OnBtnSortLevel()
    {
        switch (m_SortType)
        {
            case PetManager.SORTTYPE.LEVELDOWN:
                m_SortType = PetManager.SORTTYPE.LEVELUP;
                break;
            case PetManager.SORTTYPE.LEVELUP:
                m_SortType = PetManager.SORTTYPE.LEVELDOWN;
                break;
            default:
                m_SortType = PetManager.SORTTYPE.LEVELDOWN;
                break;
        }

        PlayerPrefs.SetInt("PetSort", (int)m_SortType);

        PetManager.Sort(m_SortType, ref m_PetInven, Initialize);
    }

    void OnBtnInvenExtend()
    {
        WindowManager.Instance.CheckInvenExtensionToGo((UIPopupPetInvenExtend.PopupType.PET_INVEN));
    }


    void OnPetInvenExtentionResult()
    {
        PKT_PetInvenExtensionResult result = cPacketManager.Instance.Allocate(PET_INVEN_EXTENSION_RES) as PKT_PetInvenExtensionResult;

        // A nonzero result code shows the server message and leaves the cached size unchanged.
        if (result.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(result, null));
            return;
        }

        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();

        // Updates the cached user info so that later Initialize calls show the new size.
        user.UserInfo2Inven.PetInvenSize = result.InvenSize;

		// A result of -1 from CheckInvenExtension closes the popup; any other value runs the
		// extension check flow again.
		if(WindowManager.Instance.CheckInvenExtension(UIPopupPetInvenExtend.PopupType.PET_INVEN) == -1)
		{
			// 팝업창 닫기.
			WindowManager.Instance.FallBack();
		}
		else
		{
			WindowManager.Instance.CheckInvenExtensionToGo((UIPopupPetInvenExtend.PopupType.PET_INVEN));
		}
		
		m_LabelInvenCount.text = string.Format("{0} : {1}/{2}",
            Table<InGameMessageTable, GameMessage>.GetProperty("Inven").text,
            PetInven.Count,
            result.InvenSize);
    }

    public GameObject GetChildPrefab(int index)
    {
        return ScrollView.AddPrefab(index);
    }

    /// <summary>
    /// Overrides the slot count. Counts above PetInven.Count produce slots that InitObject shows as
    /// empty.
    /// </summary>
    public void SetMaxCount(int nCount)
    {
        ScrollView.DataNum = nCount;
        ScrollView.Init();
    }
}
