/*
 * Fills the first-clear reward window of a quest result. When activated outside QUEST_EVENT mode,
 * it reads the finish-quest result packet, puts the selected quest's stage name into two labels
 * and fills reward slots in order. Slots beyond the rewarded item count are hidden, and the layout
 * is repositioned after that. OnBack returns to the previous state and then advances the quest
 * result sequence, if one is registered.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuestResultFirstStageUI : GameSeqence
{
    [System.Serializable]
    public class FirstReward
    {
        public UIItemIcon m_RewardItem;
        public UILabel m_ItemName;

        /// <summary>
        /// Pets and the four equipment types show the plain item name; every other type uses the
        /// MATERITEM_NAME_COUNT format with the count. m_ItemName may be null.
        /// </summary>
        public void SetItemValue(int nItemIndex, int nItemCount)
        {
            MasterItemsProperty Itemdata       = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(nItemIndex);
            m_RewardItem.SetUI(nItemIndex);

            switch ((e_ItemType)Itemdata.ItemType)
            {
                case e_ItemType.ITEMTYPE_PET:
                    {
                        if (m_ItemName != null)
                        {
                            m_ItemName.text = string.Format("{0}", Itemdata.Name);
                        }
                    }
                    break;
                case e_ItemType.ITEMTYPE_WEAPON:
                case e_ItemType.ITEMTYPE_ARMOR:
                case e_ItemType.ITEMTYPE_ACCESSORY:
                case e_ItemType.ITEMTYPE_HELMET:
                    {
                        if (m_ItemName != null)
                        {
                            m_ItemName.text = string.Format("{0}", Itemdata.Name);
                        }
                    }
                    break;
                default:
                    { 
                        if (m_ItemName != null)
                        {
                            m_ItemName.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, Itemdata.Name, nItemCount);
                        }
                    }
                    break;
            }
        }
    }
    
    public UIRepositionScript   m_Reposition;

    public UILabel              m_LabelExpantion;
    public UILabel              m_LabelOpenAuto;

    public List<FirstReward>    m_FirstReward = new List<FirstReward>();
    
    void Awake()
    {
        
    }
    
    private void OnActivateWindow()
    {
        // In QUEST_EVENT mode nothing is filled, so the labels and slots keep their earlier
        // content.
        if (PartyManager.Instance.ModState == PartyManager.SELECT_MODE_STATE.QUEST_EVENT)
        {
        }
        else
        {
            QuestClear();
        }
    }
    
    private void OnDeactivateWindow()
    {
        
    }

    void QuestClear()
    {
        PKT_FinishQuestResult result = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_FinishQuestResult);

        // The stage name comes from the selected quest's theme and stage, and both reward labels
        // format it.
        string theme = QuestTable.GetStageName(QuestTable.GetTheme(QuestManager.Instance.selectedquest.ID),
            QuestTable.GetStage(true, QuestManager.Instance.selectedquest.ID));

        //첫보상에 대한 텍스트 수정 
        m_LabelExpantion.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("QUESTRESULT_UI_FIRST_REWARD").text,
            theme);

        for (int n = 0; n < m_FirstReward.Count; n++)
        {
            // With 3 slots and 2 reward items, slot 2 is hidden and slots 0 and 1 are filled and
            // shown.
            if (result.FirstRewardItem.Count <= n)
            {
                m_FirstReward[n].m_RewardItem.gameObject.SetActive(false);
            }
            else
            {
                m_FirstReward[n].SetItemValue(result.FirstRewardItem[n].ItemIndex, result.FirstRewardItem[n].ItemCount);
                m_FirstReward[n].m_RewardItem.gameObject.SetActive(true);
            }
        }

        // Runs after slots are shown or hidden, so the layout matches the visible rewards.
        m_Reposition.Reposition();

        m_LabelOpenAuto.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("QUESTRESULT_UI_FIRST_AUTO").text, theme);
    }

    /// <summary>
    /// Reruns the activation logic to refill the window.
    /// </summary>
    void ResetSubWindow()    
    {
        OnActivateWindow();
    }

    public void OnBack()
    {
        // The return runs first; NextStep is then called only if a QuestResultUISequence is found
        // for its state.
        IngamePlay.Instance.GameReturnBack();

        QuestResultUISequence seq = Main.Instance.Machine.GetGameSequence<QuestResultUISequence>(StateType.Game_QuestResultUIState);

        if (seq == null)
            return;

        seq.NextStep();
    }
}
