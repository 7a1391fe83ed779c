/*
 * One row of the social friend list. SetUI shows a lock when the user is already in
 * FriendManager's buddy list. Otherwise it shows the invite-on marker when no pending request to
 * that user exists, or the invite-off marker when one does. Clicking invite either refreshes the
 * recommend list for an existing buddy or asks for confirmation and then sends a buddy request.
 */
using UnityEngine;
using System.Linq;

public class SocialGameFriendItem : InfiniteObjectInfo
{
    private SocialUserInfo m_SocialUserInfo;
    public GameObject m_InviteOn, m_InviteOff;
    public UILabel m_LabelName;
    public UISprite m_SocialEmpty;
    public UITexture m_SocialPicture;
    public UISprite m_LockSprite;

    public void SetUI(SocialUserInfo userinfo)
    {
        m_SocialUserInfo = userinfo;

        // The packet object fetched by its ID supplies the RequestList that is searched below for
        // a pending request.
        PKT_GetRequestBuddyListResult pkt_reqbl = cPacketManager.Instance.Allocate<PKT_GetRequestBuddyListResult>((uint)ePacketID.PKT_GetRequestBuddyListResult);

        // Both markers are cleared first, so a recycled row never keeps the one it showed before.
        m_InviteOn.SetActive(false);
        m_InviteOff.SetActive(false);
        
        if(SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.ToList().Exists(rx => rx.PlayerKey == userinfo.UserID))
        {
            m_LockSprite.gameObject.SetActive(true);
        }
        else
        {
            m_LockSprite.gameObject.SetActive(false);

            var cur_req_buddy = pkt_reqbl.RequestList.Find(rx => rx.RequestType == SimpleBuddyInfo.Type.Request && userinfo.UserID == rx.PlayerKey);

            if (cur_req_buddy == null)
                m_InviteOn.SetActive(true);
            else
                m_InviteOff.SetActive(true);
        }

        m_LabelName.text = m_SocialUserInfo.NickName;
        SingletonMonoBehaviour<FriendManager>.Instance.SetKaoPicture(m_SocialPicture, m_SocialEmpty, m_SocialUserInfo.PhotoURL, new Vector2(75, 75));
    }

    void OnBtnInvite()
    {
        if (SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.ToList().Exists(rx => rx.PlayerKey == m_SocialUserInfo.UserID))
        {
            BuddyInfo targetBuddy = SingletonMonoBehaviour<FriendManager>.Instance.BuddyList.Values.ToList().Find(rx => rx.PlayerKey == m_SocialUserInfo.UserID);

            // An existing game friend also gets a notice, but the recommend list is pruned and
            // refreshed for any existing buddy.
            if (targetBuddy.FriendType == e_FriendType.GAME)
            {
                WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("ALREADY_GAME_FRIEND").text);
            }

            PKT_GetRecommendBuddyListResult pkt_rec = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRecommendBuddyListResult) as PKT_GetRecommendBuddyListResult;

            // Removes the buddy from the recommend packet's list by UserUID, then tells
            // m_messageeventObject to rebuild from that list.
            pkt_rec.RecommendList.RemoveAll(rx => rx.UserUID == targetBuddy.UserUID);

            m_messageeventObject.SendMessage("OnGetRecommendBuddyListResult");
        }
        else
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("REQUEST_FRIEND").text, m_SocialUserInfo.NickName), Request, null);
        }
    }

    void Request()
    {
        // Passes a zero long, the target UserID and true, in that order.
        cLinkManager.Instance.TryRequestBuddy(new object[] { (long)0, m_SocialUserInfo.UserID, true });
    }
}
