/*
 * Inspector references for a message modal's close button, gem display and text.
 */
using UnityEngine;

public class UIPoupMessageModal : MonoBehaviour 
{
	public GameObject m_CloseButton;

    //골드(BattleEnd)
    public UISprite m_JewelSprite;
    public UILabel  m_GemCountLabel;

    public UILabel  m_MessageLabel;

}
