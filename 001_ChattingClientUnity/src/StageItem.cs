/*
 * Draws one stage marker on the stage map from a quest row and reports a click back to a listener.
 * StageSelectSequence creates each marker, sets MessageObject to itself, then calls SetUI. SetUI
 * picks the door sprite, the label, a monster icon or clear marker, and, for an uncleared normal
 * stage, one random first-clear reward. OnBtnStage later reads the stored quest and open flag, so
 * SetUI must run before it.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageItem : MonoBehaviour
{
    public Color m_NormalColor;
    public Color m_BossColor;
    public UILabel m_LabelStageNumber;
    public UISprite m_SpriteDoor;
    public UISprite m_SpriteMob;
    public GameObject m_ClearObject;

    GameObject m_MessageObject;
    public GameObject MessageObject
    {
        get { return m_MessageObject; }
        set { m_MessageObject = value; }
    }

    /// <summary>
    /// Values index m_Scale, and their names appear in the door sprite name, so Normal must stay 0
    /// and Boss 1.
    /// </summary>
    public enum Type
    {        
        Normal,
        Boss,
        MAX
    }

    Type m_Type;    
    QuestProperty m_QuestProperty;
    bool m_IsClear;
    bool m_IsOpen;

    /// <summary>
    /// Icon scale per type: index 0 for Normal and 1 for Boss; the x part also scales the
    /// first-item label font.
    /// </summary>
    public Vector3[] m_Scale = new Vector3[2];

    int m_StageIndex;
    public int StageIndex
    {
        get { return m_StageIndex; }
        set { m_StageIndex = value; }
    }

    public GameObject m_IconObj;
    public GameObject m_FirstItem;
    public UILabel m_LabelFirstItem;

    public void SetUI(Type type, QuestProperty property, bool IsClear, bool IsOpen)
    {        
        m_Type = type;
        m_QuestProperty = property;     
        m_IsClear = IsClear;
        m_IsOpen = IsOpen;

        int stage_count = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE);
        // IDs ending in 0 map to the last stage and others to the remainder. With stage_count 10,
        // ID 1023 gives 3 and ID 1030 gives 10 instead of 0.
        m_StageIndex = m_QuestProperty.ID % 10 == 0 ? stage_count : m_QuestProperty.ID % stage_count;

        int Theme = QuestTable.GetTheme(m_QuestProperty.ID);        
        // Joins the two-digit theme, the type name and the lock state; theme 3, Boss and open give
        // Door_03_Boss_Open.
        m_SpriteDoor.spriteName = string.Format("Door_{0:D2}_{1}_{2}", Theme, m_Type, m_IsOpen ? "Open" : "Lock");

        if (m_Type == Type.Normal)
        {
            m_LabelStageNumber.text = string.Format("{0}", m_StageIndex);
            m_LabelStageNumber.color = m_NormalColor;
            m_IconObj.transform.localScale = m_Scale[(int)Type.Normal];
        }
        else if (m_Type == Type.Boss)
        {
            m_LabelStageNumber.text = string.Format("{0}", "Boss");
            m_LabelStageNumber.color = m_BossColor;
            m_IconObj.transform.localScale = m_Scale[(int)Type.Boss];
        }
        // Uncleared stages and every boss stage show the target monster; only cleared normal
        // stages show the clear marker.
        if (!m_IsClear || m_Type == Type.Boss)
        {
            string moblist = m_QuestProperty.GetBossIcon();
            // Returning here also skips the clear marker and first-item setup below, which keep
            // whatever state they had.
            if (string.IsNullOrEmpty(moblist) || string.Equals(moblist, string.Format("{0}", 0)))
                return;

            // The icon comes from the first success object of the main quest data, looked up in
            // the character table, not from the boss icon string.
            CharacterProperty prop = Table<CharacterTable, CharacterProperty>.GetProperty(property.GetMainQuestData().m_successObjects[0]);

            if (prop == null)
                return;

            m_SpriteMob.spriteName = prop.IconName;
            m_SpriteMob.gameObject.SetActive(true);

            m_ClearObject.SetActive(false);
        }
        else
        {
            m_SpriteMob.gameObject.SetActive(false);

            m_ClearObject.SetActive(true);
        }

        m_FirstItem.SetActive(false);
        if (!m_IsClear && m_Type != Type.Boss)
        {
            m_FirstItem.SetActive(true);

            QuestRewardInfoProperty prop = Table<QuestRewardInfoTable, QuestRewardInfoProperty>.GetProperty(property.ID);

            if (prop == null)
            {
                m_FirstItem.SetActive(false);
                return;
            }

            PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
            int leaderindex = userinfo.GetLeaderCharacterDataInfo().Index;
            // Rewards depend on the current leader character's index; a missing list hides the
            // item.
            List<QuestRewardInfoProperty.FirstItem> list = prop.GetDic(leaderindex);
            if (list == null)
            {
                m_FirstItem.SetActive(false);
                return;
            }

            // Keeps only visible entries whose item exists in the item master table, so the later
            // itemprob lookup finds a row.
            List<QuestRewardInfoProperty.FirstItem> temp = list.FindAll(x => {
                return x.IsVisible == true && Table<ItemMasterTable, MasterItemsProperty>.GetProperty(x.m_ItemIndex) != null;
            });

            if (temp == null || temp.Count <= 0)
            {
                m_FirstItem.SetActive(false);
                return;
            }

            int random = UnityEngine.Random.Range(0, temp.Count);

            QuestRewardInfoProperty.FirstItem item = temp[random];

            MasterItemsProperty itemprob = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(item.m_ItemIndex);

            m_LabelFirstItem.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("MATERITEM_NAME_COUNT").text, itemprob.Name, item.m_ItemCount);
            // Only Normal reaches here, so this multiplies the label's current font size by
            // m_Scale[0].x.
            m_LabelFirstItem.fontSize = (int)(m_LabelFirstItem.fontSize * m_Scale[(int)m_Type].x);
        }
    }

    void OnBtnStage()
    {
        if (MessageObject == null)
            return;

        if (!m_IsOpen)
        {
            WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("NOT_OPEN_STAGE").text);                
            return;
        }

        // When StageSelectSequence is the receiver, this reaches its OnSelectStage with the stored
        // quest.
        MessageObject.SendMessage("OnSelectStage" , m_QuestProperty);
    }
}
