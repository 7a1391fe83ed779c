/*
 * Reward popup for a Google quest. Each activation reads the PKT_GoogleQuest stored under the
 * take-quest-reward packet ID, shows the icon that matches its reward type and fills the
 * description from a localized template. OK sends the reward claim through cLinkManager, then
 * returns to the previous state.
 */
using UnityEngine;

public class GoogleQuestRewardSequence : GameSeqence
{
    public UILabel m_RewardDec;
    public UISprite[] arryObjIcon = new UISprite[4];

    void Awake()
    {
        // Hides every icon before the window first appears.
        DisableItem();
    }

    void Start()
    {
    }

    void OnActivateWindow()
    {
        SetIconUI();
    }

    private void DisableItem()
    {
        for (int i = 0; i < arryObjIcon.Length; ++i)
        {
            arryObjIcon[i].gameObject.SetActive(false);
        }
    }

    private string GetRewardName(int nType_)
    {
        switch ((GameCenterManager.GoogleQuestRewardType)nType_)
        {
            case GameCenterManager.GoogleQuestRewardType.GOLD:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_GOLD").text;
            case GameCenterManager.GoogleQuestRewardType.GEM:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_GEM").text;
            case GameCenterManager.GoogleQuestRewardType.HEART:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_HEART").text;
            case GameCenterManager.GoogleQuestRewardType.ACTIVITY:
                return Table<InGameMessageTable, GameMessage>.GetProperty("F_ACTIVITY").text;
            default:
                return string.Empty;
        }
    }

    private void SetIconUI()
    {
        // Resets all icons on each activation, so only the current reward's icon stays visible.
        DisableItem();

        PKT_GoogleQuest pktData = (PKT_GoogleQuest)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_Google_Take_QuestReward);

        // nRewardType indexes arryObjIcon directly. With 4 icons, type 4 leaves the popup instead
        // of showing an icon.
        if (pktData.nRewardType >= arryObjIcon.Length)
        {
            IngamePlay.Instance.GameReturnBack();
            return;
        }

        arryObjIcon[pktData.nRewardType].gameObject.SetActive(true);
        // Template arguments are the quest name, the reward name (empty for an unlisted type) and
        // the reward count.
        m_RewardDec.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("GAMECENTER_QUEST_REWARD_REQUEST").text, pktData.strQuestName, GetRewardName(pktData.nRewardType), pktData.nRewardCount);
    }

    void OnDeactivateWindow()
    {

    }

    void OnBtnOK()
    {
        // The claim request is sent before the popup is left.
        cLinkManager.Instance.SendTakeGoogleQuestReward();
        IngamePlay.Instance.GameReturnBack();
    }
}
