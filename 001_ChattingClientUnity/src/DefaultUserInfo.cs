/*
 * Fills the shared part of a user-info popup: a name label and a face that shows either a
 * downloaded snapshot or a fallback sprite. Initialize with a snapshot shows the download object
 * and passes it to PartyManager.WaitForTexture, with LoadFailWWW as the failure callback. An empty
 * snapshot or a failed download shows the KaoEmpty sprite instead. The class is a plain
 * serializable class, not a MonoBehaviour, so Unity does not call Awake or Destory; the owning
 * component must call them itself.
 */
using UnityEngine;
using System;


/******************************************************************************
 * [ Desc ]         Popup '유저정보' 공통부분
 * [ Creat ]        2013-12-03
******************************************************************************/
[Serializable]
public class DefaultUserInfo
{

    #region MemberVariable

    public UILabel m_NameLabel;					// 닉네임

    public GameObject m_CharacterFaceKakao;		// 캐릭터 사진(DefaultUserInfo.prefab의 DownloadTexture)
    public UISprite m_CharacterFaceSprite;		// 캐릭터 사진(기본)

    /// <summary>
    /// Set only when Initialize receives a snapshot, so Destory does nothing for sprite-only faces.
    /// </summary>
    DownloadTexture m_downloadTexture;          // 카카오 스냅샷(주의: OnDestroy needed!!!! =_=; 많이 실수함 ㅜㅜ)

    #endregion


    #region ProtocolFunction

    public void Awake()
    {
        // Starts in the fallback state so no empty download object shows before Initialize runs.
        LoadFailWWW();
    }
    
    public void Initialize(BuddyInfo info)
    {
        Initialize(info.Name, info.Snapshot);
    }

    #endregion

    #region ...

    public void Initialize(string name, string snapshot)
    {
        if (m_NameLabel != null)
            m_NameLabel.text = GameUtil.GetNameLimited(name);

        if (string.IsNullOrEmpty(snapshot)) 
            LoadFailWWW();
        else
        {
            m_CharacterFaceSprite.gameObject.SetActive(false);
            m_CharacterFaceKakao.SetActive(true);
            // Reuses an existing component, so repeated Initialize calls do not stack duplicate
            // DownloadTexture components.
            m_downloadTexture = m_CharacterFaceKakao.GetComponent<DownloadTexture>();
            if (m_downloadTexture == null)
                m_downloadTexture = m_CharacterFaceKakao.AddComponent<DownloadTexture>();
            // The sprite's width and height go in as the target size, so the downloaded face fills
            // the same slot as the sprite.
            PartyManager.Instance.WaitForTexture(
                    m_downloadTexture,
                    m_CharacterFaceSprite,
                    snapshot,
                    new Vector2(m_CharacterFaceSprite.width, m_CharacterFaceSprite.height),
                    null,
                    LoadFailWWW);
        }
        
    }

    /// <summary>
    /// Shows the table icon for a character index and hides the snapshot object.
    /// </summary>
    public void Initialize(int CharIndex)
    {
        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(CharIndex);
        m_CharacterFaceSprite.gameObject.SetActive(true);
        m_CharacterFaceSprite.spriteName = property.IconName;
        m_CharacterFaceKakao.SetActive(false);
    }

    void LoadFailWWW()
    {
        m_CharacterFaceSprite.gameObject.SetActive(true);
        m_CharacterFaceSprite.spriteName = FriendManager.KaoEmpty;
        m_CharacterFaceKakao.SetActive(false);
    }

    public void Destory()
    {
        if (m_downloadTexture == null)
            return;
        // DontRequireReceiver avoids an error when no OnDestroy handler is present.
        m_downloadTexture.SendMessage("OnDestroy", SendMessageOptions.DontRequireReceiver);
    }

    #endregion
}
