/*
 * Fills a pet icon from a buddy. It looks up the buddy's pet table entry to set the star sprite,
 * icon, name, level and enchant text. It then loads the buddy's profile picture through
 * PartyManager. When the buddy has no URL, or the download fails, LoadFailWWW hides the texture
 * and shows an empty-face sprite instead.
 */
using UnityEngine;

public class PartyPetIconInfo : InfiniteObjectInfo
{
    public UISprite m_backgroundSprite;
    public UISprite m_levelSprite;
    public UISprite m_IconSprite;
    public UILabel m_petnameLabel;
    public UILabel m_petlevelLabel;
    public UILabel m_petenchantLabel;

    public UITexture m_KaoFace;
    public UISprite m_KaoIconSprite;

    public GameObject m_BtnMemberUse;
    public GameObject m_BtnMemberUnUse;
    public GameObject m_NameParent;

    protected virtual void Initialize(BuddyInfo buddyinfo)
    {
        PetProperty petprop = Table<PetTable, PetProperty>.GetProperty(buddyinfo.PetIndex);
        
        m_levelSprite.spriteName = PetTable.GetStarSprite( buddyinfo.PetIndex );
        m_IconSprite.spriteName = petprop.IconName;

        m_petnameLabel.text = string.Format("{0}", petprop.Name);
        m_petlevelLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, buddyinfo.PetLevel);
        // Enchant level 3 is shown as "+3".
        m_petenchantLabel.text = string.Format("+{0}", buddyinfo.PetEnchantLevel);

        if (m_NameParent != null)
        {
            // The name group is laid out with a horizontal offset of 10 units only when a parent
            // is assigned.
            GameUtil.UIReposition(m_NameParent.transform, GameUtil.UISortType.RIGHT, new Vector3(10.0f, 0, 0), true);
        }

        DownloadTexture downloadTexture = m_KaoFace.GetComponent<DownloadTexture>();
        if (downloadTexture == null)
            downloadTexture = m_KaoFace.gameObject.AddComponent<DownloadTexture>();

        string buddyURL = SingletonMonoBehaviour<FriendManager>.Instance.GetBuddyURL(buddyinfo.UserUID);
        if (GameUtil.IsStringEmpty(buddyURL))
        {
            LoadFailWWW();
            // Returns before the face texture is activated, so the fallback sprite stays in view.
            return;
        }

        m_KaoFace.gameObject.SetActive(true);
        // The picture is requested at 85 by 85, with LoadFailWWW as the failure callback.
        PartyManager.Instance.WaitForTexture(downloadTexture, m_KaoIconSprite, buddyURL
            , new Vector2(85,85), null, LoadFailWWW);
    }

    void LoadFailWWW()
    {
        m_KaoFace.gameObject.SetActive(false);
        m_KaoIconSprite.gameObject.SetActive(true);
        m_KaoIconSprite.spriteName = FriendManager.KaoEmpty;
        // Scale is set to one whenever the fallback sprite is shown.
        m_KaoIconSprite.transform.localScale = Vector3.one;
    }

}
