/*
 * Fills an explain-type tutorial box from the message, NPC name, reward and item tables, using the
 * ExplainTutorial that NewTutorialPanel.SetExplain passes to Init. It then sends the next-step
 * click back to the panel through m_RootObj. The reward and unique-icon sections start hidden and
 * are shown only when their table lookups succeed.
 */
using UnityEngine;

/// <summary>
///        explain type tutorial prefab
/// </summary>
public class TutoExplainInfo : MonoBehaviour
{
    public UILabel m_Text;                      // text in box
    public UILabel m_NpcName;                   // npc name
    public UILabel m_Titel;                      // title
    public UISprite m_NpcSprite;                // npc image

    public GameObject m_TitleObj;               // title object
    public GameObject m_RewardObj;              // reward object
    public UISprite m_RewardSprite;             // reward image
    public UILabel m_RewardTitle;                 // reward title
    public UniqueIconBack m_UinqieIcon;         // unique icon
    public GameObject m_UniqueObj;              // unique icon object

    [HideInInspector]
    public GameObject m_RootObj;                // root object
    public UILabel m_LabelNext;

    /// <summary>
    /// initialize tutorial prefab
    /// </summary>
    /// <param name="_CompenentInfo"> tutorial information </param>
    public void Init(ExplainTutorial _CompenentInfo)
    {
        // Both optional sections are hidden first, so they stay hidden if any lookup below returns
        // early.
        m_RewardObj.SetActive(false);
        m_UniqueObj.SetActive(false);

        TutorialMassageProperty Mess = Table<TutorialMassageTable, TutorialMassageProperty>.GetProperty(_CompenentInfo.m_TextName);
        m_LabelNext.text = Table<InGameMessageTable, GameMessage>.GetProperty("NEXT").text;

        if(Mess != null)
        {
            m_Text.text = Mess.Text;
            m_Titel.text = Mess.Title;

            // The title object is hidden only when a message exists and its title is empty; with
            // no message, the title object keeps its current state.
            if(string.IsNullOrEmpty(Mess.Title))
            {
                m_TitleObj.SetActive(false);
            }
        }

        NpcNameProperty prop = Table<NpcNameTable, NpcNameProperty>.GetProperty(_CompenentInfo.m_NpcTableID);

        // Without an NPC entry the method stops here, so the reward and the unique icon stay
        // hidden even when they are set.
        if(prop == null)
        {
            return;
        }

        m_NpcSprite.spriteName = prop.SpriteName;
        m_NpcName.text = prop.Name;

        // A non-zero RewardID takes priority; m_UniqueType is checked only when RewardID is zero.
        if(_CompenentInfo.RewardID != 0)
        {
            TutorialRewardProperty reward = Table<TutorialRewardTable, TutorialRewardProperty>.GetProperty(_CompenentInfo.RewardID);

            if(reward == null)
            {
                return;
            }

            // Only reward type 3 fills the icon and name from the item master table; other types
            // still show the reward object with the sprite and title it already has.
            if(reward.RewardType == 3)
            {
                MasterItemsProperty item = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(reward.Index);
                m_RewardSprite.spriteName = item.Icon;
                m_RewardTitle.text = item.Name;
            }

            m_RewardObj.SetActive(true);
        }
        else if(_CompenentInfo.m_UniqueType != 0)
        {
            // The unique item comes from the leader character in the cached user info, found by
            // matching CharacterUID against LeaderCharacterUID.
            PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
            CharacterDataInfo info = userinfo.Characters.Find(rx => rx.CharacterUID == userinfo.LeaderCharacterUID);

            int ItemCode = info.GetUniqueID((e_ItemType)_CompenentInfo.m_UniqueType);

            ItemProperty item = Table<ItemTable, ItemProperty>.GetProperty(ItemCode);

            if(item == null)
            {
                return;
            }

            m_UniqueObj.SetActive(true);
            m_UinqieIcon.Init(item, true);
        }
    }

    /// <summary>
    ///        this method invoked when click the button to go a next step tutorial sequence  
    /// </summary>
    void OnNextStep()
    {
        // m_RootObj is the panel's object, so this call runs NewTutorialPanel.OnNextStep, which
        // destroys this prefab and moves the tutorial to the next step.
        m_RootObj.SendMessage("OnNextStep");
    }
}
