/*
 * Shows the reward for a taken event: on activation it reads the cached take-event-reward result
 * packet, looks up its event type in the system event table, and sets the icon and description; OK
 * returns to the game.
 */
using UnityEngine;

public class EventRewardSequence : GameSeqence
{
    public UILabel m_RewardDec;
    public UISprite m_RewardItemIcon;

    void Start()
    {
    }

    void OnActivateWindow()
    {        
        SetIconUI();
    }

    /// <summary>
    /// Both lookups return null when the event type has no table entry.
    /// </summary>
    string GetItemIconNameByEventType(int nEventType_)
    {
        SystemEventInfoProperty sysEventInfoProperty = SystemEventInfoTable.GetPropertyByEventType(nEventType_);
        if (sysEventInfoProperty == null)
        {
            return null;
        }

        return sysEventInfoProperty.ItemIconName;
    }

    string GetDescByEventType(int nEventType_)
    {
        SystemEventInfoProperty sysEventInfoProperty = SystemEventInfoTable.GetPropertyByEventType(nEventType_);
        if (sysEventInfoProperty == null)
        {
            return null;
        }

        return sysEventInfoProperty.Desc;

    }

    void SetIconUI()
    {
        PKT_TakeEventRewardResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakeEventRewardResult) as PKT_TakeEventRewardResult;
        string itemIconName = GetItemIconNameByEventType(packet.EventType);
        // A missing or empty value leaves the existing icon or text in place.
        if (!string.IsNullOrEmpty(itemIconName))
        {
            m_RewardItemIcon.spriteName = itemIconName;
        }

        string rewardDesc = GetDescByEventType(packet.EventType);
        if (!string.IsNullOrEmpty(rewardDesc))
        {
            m_RewardDec.text = rewardDesc;
        }
    }


    void OnDeactivateWindow()
    {
    }

    void OnBtnOK()
    {
        IngamePlay.Instance.GameReturnBack();
    }
}
