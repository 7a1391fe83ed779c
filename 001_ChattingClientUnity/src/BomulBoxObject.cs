/*
 * BoxButton forwards its own index to a BomulBoxUISequence by calling "OnBoxClick" through
 * SendMessage. BoxButtonInfo gathers what the box screens show for one box tier: the box and key
 * counts read from the user-info packet object, the gem price of the tier's key item from the item
 * master table, and the localized title and grade text. SetInfo reuses nKeyItemIndex, which goes
 * in as a tier number 0–4 and comes out as an item-table index.
 */
using UnityEngine;

public class BoxButton : MonoBehaviour
{
    /// <summary>
    /// Receives the "OnBoxClick" message. SendMessage finds the method by its name at run time, so
    /// renaming OnBoxClick on the receiver breaks the link without a compile error.
    /// </summary>
    public BomulBoxUISequence m_ObjReceived;
    public int m_nBoxButtonIndex;

    void OnSelected()
    {
        // Sending the index lets one receiver serve all five box buttons.
        m_ObjReceived.SendMessage("OnBoxClick", m_nBoxButtonIndex);
    }
	void Start()
	{

	}

	void Update()
	{

	}
}

public struct BoxButtonInfo
{
    public void SetInfo(int nBoxIndex, int nKeyIndex)
    {
		// All counts below are read from this object, so they reflect what it holds at the moment
		// SetInfo runs.
		PKT_GetUserInfoResult pkInfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);

		nBoxItemIndex = nBoxIndex;
		// A tier outside 0–4 matches no branch below: nKeyNum keeps its earlier value and the raw
		// number goes to the item lookup.
		nKeyItemIndex = nKeyIndex;
		// 현재 내가 가진 열쇠 갯수를 가져온다
		if (nKeyItemIndex == 0)
		{
			nKeyNum = pkInfo.UserInfo2Inven.ChestKey.WoodenKey;
			// Tier 0 has no key item, so its key index stays 0, which the next check uses to skip
			// the price lookup.
			nKeyItemIndex = 0;
		}
		else if (nKeyItemIndex == 1)
		{
			nKeyNum = pkInfo.UserInfo2Inven.ChestKey.BronzeKey;
			nKeyItemIndex = 102000501;
		}
		else if (nKeyItemIndex == 2)
		{
			nKeyNum = pkInfo.UserInfo2Inven.ChestKey.SilverKey;
			nKeyItemIndex = 102000502;
		}
		else if (nKeyItemIndex == 3)
		{
			nKeyNum = pkInfo.UserInfo2Inven.ChestKey.GoldenKey;
			nKeyItemIndex = 102000503;
		}
		else if (nKeyItemIndex == 4)
		{
			nKeyNum = pkInfo.UserInfo2Inven.ChestKey.ChestKey_4;
			nKeyItemIndex = 102000504;
		}
        // 열쇠 갯수에 따라 필요한 GEM 개수
		if (nKeyItemIndex == 0)
		{
			nKeyNum = 0;
			nNeedGem = 0;
		}
		else
		{
			nNeedGem = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(nKeyItemIndex).NeedGem;
		}

		// For a box tier outside 0–4 these fields keep whatever they held before, because the
		// struct is reused in place.
		if (nBoxItemIndex == 0)
		{
			nBoxNum = pkInfo.UserInfo2Inven.ChestItem.Wooden;
			strTitle = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_TITLE_WOOD").text;
			strGrade = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_GRADE_WOOD").text;
			
		}
		else if (nBoxItemIndex == 1)
		{
			nBoxNum = pkInfo.UserInfo2Inven.ChestItem.Bronze;
			strTitle = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_TITLE_BRONZ").text;
			strGrade = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_GRADE_BRONZ").text;
		}
		else if (nBoxItemIndex == 2)
		{
			nBoxNum = pkInfo.UserInfo2Inven.ChestItem.Silver;
			strTitle = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_TITLE_SILVER").text;
			strGrade = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_GRADE_SILVER").text;
			
		}
		else if (nBoxItemIndex == 3)
		{
			nBoxNum = pkInfo.UserInfo2Inven.ChestItem.Golden;
			strTitle = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_TITLE_GOLD").text;
			strGrade = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_GRADE_GOLD").text;
		}
		else if (nBoxItemIndex == 4)
		{
			nBoxNum = pkInfo.UserInfo2Inven.ChestItem.Platinum;
			strTitle = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_TITLE_PLATINUM").text;
			strGrade = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_GRADE_PLATINUM").text;
		}

    }
    /// <summary>
    /// Tier 0–4. BomulBoxOpenUISequence.SetType and its helpers branch on this value.
    /// </summary>
    public int nBoxItemIndex;

    public int nKeyItemIndex;

    public int nBoxNum;

    public int nKeyNum;

    public int nNeedGem;

    public string strTitle;

    public string strGrade;

}
