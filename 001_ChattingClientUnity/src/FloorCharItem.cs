/*
 * Shows the player's leader character icon and attaches this object under the given parent, at
 * that parent's local origin.
 */
using UnityEngine;

public class FloorCharItem : MonoBehaviour
{
	public UISprite m_CharImage;
	
	public void Set(GameObject parent)
	{
		PKT_GetUserInfoResult getuserinfo = cPacketManager.Instance.GetUserInfoResult();
		
		m_CharImage.spriteName = getuserinfo.GetLeaderCharacterProperty().IconName;
			
		transform.parent = parent.transform;
		transform.localPosition = Vector3.zero;

	}
}
