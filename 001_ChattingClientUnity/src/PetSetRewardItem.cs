/*
 * Row for one pet set reward. Setting PetSetInfo hides every pet icon and then shows one per pet
 * in the set. It fills the set name and button texts from the reward table and message table.
 * SetStateUI then chooses the look for Progress, AcquireReward or AlreadyGetReward. The get button
 * sends a take request only in AcquireReward, and only when the pet inventory check passes.
 */
using UnityEngine;

public class PetSetRewardItem : InfiniteObjectInfo
{
    public PetSetRewardIcon[]   m_Pets;
    public UISprite             m_BrownBG;
    public UILabel              m_LabelSetName;
    public GameObject           m_BtnGet;

    public UILabel              m_LabelRewardPetTip;
    public PetSetRewardIcon     m_RewardPet;
    public UILabel              m_LabelBtnRewardGet;

    public UILabel              m_LabelAleadyGet;
    public GameObject           m_AleadyGetObj;
    public GameObject           m_GetBtnGray;
    public UIRepositionScript   m_LabelReposition;

    PetSetRewardInfo            m_PetSetInfo;
    PetSetRewardProperty        m_property;


    public PetSetRewardInfo PetSetInfo
    {
        get { return m_PetSetInfo; }
        set 
        {
            m_PetSetInfo = null;
            m_PetSetInfo = value;
            SetUI();
        }
    }

    void SetUI()
    {
        // All icons are hidden first, so a row rebound to a smaller set shows no extra pets.
        PetsDisable();
        m_property = Table<PetSetRewardTable, PetSetRewardProperty>.GetProperty(m_PetSetInfo.PropertyID);


        // m_Pets needs at least as many icons as the largest set has pets.
        for (int i = 0 ; i < m_PetSetInfo.PetItemList.Count ; i++)
        {
            m_Pets[i].Setting(m_PetSetInfo.PetItemList[i].PetID, m_PetSetInfo.PetItemList[i].Have);
            m_Pets[i].m_MessageObj = m_messageeventObject;
            m_Pets[i].gameObject.SetActive(true);
        }

        m_LabelSetName.text = m_property.Name;
        m_LabelBtnRewardGet.text = Table<InGameMessageTable, GameMessage>.GetProperty("REWARD_GET").text;
        m_LabelAleadyGet.text = Table<InGameMessageTable, GameMessage>.GetProperty("REWARD_GET_COMPLETE").text;

        m_LabelReposition.Reposition();

        SetStateUI();
    }

    void PetsDisable()
    {
        for (int i = 0; i < m_Pets.Length; i++)
        {
            m_Pets[i].gameObject.SetActive(false);
        } 
    
    }

    void SetStateUI()
    {
        // Progress hides the background and shows the gray button with a tip naming the reward
        // pet. The reward icon is shown as not owned.
        if (m_PetSetInfo.state == PETSETREWARD_STATE.Progress)
        {
            m_BrownBG.gameObject.SetActive(false);
            m_GetBtnGray.SetActive(true);
            m_BtnGet.SetActive(true);
            m_AleadyGetObj.SetActive(false);
            m_LabelRewardPetTip.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETSETREWARD_PROGRESS_TIP").text, 
                                                        Table<PetTable, PetProperty>.GetProperty(m_property.PetReward).Name);
            m_LabelRewardPetTip.gameObject.SetActive(true);
            m_RewardPet.Setting(m_property.PetReward, false);
        }
        else if(m_PetSetInfo.state == PETSETREWARD_STATE.AcquireReward)
        {
            // AcquireReward shows the background and the live button, hides the gray cover and the
            // tip, and shows the reward pet as not owned.
            m_BrownBG.gameObject.SetActive(true);
            m_GetBtnGray.SetActive(false);
            m_BtnGet.SetActive(true);
            m_AleadyGetObj.SetActive(false);
            m_LabelRewardPetTip.gameObject.SetActive(false);
            m_RewardPet.Setting(m_property.PetReward, false);
        }
        else if(m_PetSetInfo.state == PETSETREWARD_STATE.AlreadyGetReward)
        {
            // AlreadyGetReward replaces the button with the completed mark and shows the reward
            // pet as owned.
            m_BrownBG.gameObject.SetActive(true);
            m_BtnGet.SetActive(false);
            m_AleadyGetObj.SetActive(true);
            m_LabelRewardPetTip.gameObject.SetActive(false);
            m_RewardPet.Setting(m_property.PetReward, true);
        }

        // The reward icon forwards selections to the same message target as the set's pet icons.
        m_RewardPet.m_MessageObj = m_messageeventObject; 
    }

    void OnBtnClickSendTakePetSetReward()
    {
        // Clicks in any state other than AcquireReward are ignored.
        if (m_PetSetInfo.state != PETSETREWARD_STATE.AcquireReward)
            return;

        // When the inventory check reports the pet type, an OK dialog with the PET_INVENTORY_FULL
        // text is shown and no request is sent.
        if ( cPacketManager.Instance.GetUserInfoResult().IsInvenCheck() == PKT_GetUserInfoResult.INVEN_CHECK_TYPE.PET )
        {
            WindowManager.Instance.DoModal(
                ModalType.ModalType_NewOK
                , Table<InGameMessageTable, GameMessage>.GetProperty("PET_INVENTORY_FULL").text
                , null
                , null
                , null
                );
            return;
        }

        // The request carries the reward table row ID, and PetLibrarySequence handles its result.
        cLinkManager.Instance.SendTakePetSetReward(m_property.ID);
    }

}
