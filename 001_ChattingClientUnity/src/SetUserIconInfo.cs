/*
 * Shows a character's icon sprite and level label for a character number looked up in the user
 * info result, hiding both when no character data is found; subclasses extend SetInfo.
 */
using UnityEngine;

public class SetUserIconInfo : MonoBehaviour
{
    //NGUI
    public UISprite m_CharacterSprite;
    public UILabel m_LevelLabel;

    protected CharacterProperty m_charProperty;
    protected CharacterDataInfo m_chardataInfo;
    protected int m_charNumber = 0;

    public virtual void SetInfo(int number)
    {
        m_charNumber = number;
        m_chardataInfo = cPacketManager.Instance.GetUserInfoResult().GetCharacterDataInfo(number);
        if (m_chardataInfo == null)
        {
            m_CharacterSprite.gameObject.SetActive(false);
            // The level label is optional, so each use checks it for null.
            if (m_LevelLabel != null)
                m_LevelLabel.gameObject.SetActive(false);
            return;
        }
        // The icon name comes from the character table row keyed by the character data's Index.
        m_charProperty = Table<CharacterTable, CharacterProperty>.GetProperty((int)m_chardataInfo.Index);
        m_CharacterSprite.spriteName = m_charProperty.IconName;
        m_CharacterSprite.gameObject.SetActive(true);

        if (m_LevelLabel != null)
        {
            m_LevelLabel.gameObject.SetActive(true);
            m_LevelLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, m_chardataInfo.CharLevel);
        }
    }
}
