/*
 * Shows one character as a selectable icon, locked and greyed out when its UID is zero, and
 * forwards clicks to m_EventObject with this slot as the argument.
 */
using UnityEngine;

public class CharacterChoice : MonoBehaviour {
    [HideInInspector]
    public GameObject m_EventObject;

    public UISprite m_CharacterSprite;
    public UISprite m_LockSprite;
    public UISprite m_GrayBG;    

    public CharacterDataInfo m_CharacterInfo;

    public UISprite m_LineSprite;

    public void SetUI( CharacterDataInfo info )
    {
        m_CharacterInfo = info;

        // The icon comes from the character table row keyed by the info's Index.
        CharacterProperty chracterData = Table<CharacterTable, CharacterProperty>.GetProperty( (int)info.Index );
        m_CharacterSprite.spriteName = chracterData.IconName;

        if( info.CharacterUID == 0 )
        {
            m_LockSprite.gameObject.SetActive( true );
            m_GrayBG.gameObject.SetActive( true );
        }
        else
        {
            m_LockSprite.gameObject.SetActive( false );
            m_GrayBG.gameObject.SetActive( false );
        }
    }

    void OnClickSelectCharacter()
    {
        // m_EventObject is hidden from the Inspector, so it must be assigned in code first; its
        // object needs an OnClickSelectCharacter handler.
        m_EventObject.SendMessage( "OnClickSelectCharacter", this );
    }
}
