/*
 * Shows a purchase promotion for SmartPopupManager's selected event. After re-checking pending IAP
 * transactions, it downloads the event image into m_DownLoadTex and lists the table entries that
 * share the event's nonzero Group_ID. Several entries get a priced multi-button layout; otherwise
 * a single OK/Cancel layout is used. OK buys the event's own market item, the item buttons buy the
 * group entry at their position, and Cancel asks for confirmation in a mini popup before closing.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmartPopup : MonoBehaviour
{
	public GameObject m_OneItem;
	public GameObject m_ThreeItem;
	public UISprite m_DownLoadTexPos;
	public DownloadTexture m_DownLoadTex;
	List<SmartPopupProperty> m_Grouplist;
	public UILabel m_Label_OneBtnOk;
	public UILabel m_Label_OneBtnCancel;
	public UILabel[] m_Label_ThreeBtnOk;
	public UISprite[] m_Spt_ThreeBtnOk;
	public GameObject m_Minipopup;
	public UILabel m_MiniPopupText;

	public void SetInfo()
	{
		//IAP 사는 시점에 Transaction 더 다시 처리 못해주는 경우가 있기에
		//먼저 팝업을 띄우기 전에 다시 한번 체크해준다
		SingletonMonoBehaviourWithName<IAPManager>.Instance.CheckRemainTransactions();
		
		SmartPopupProperty Property = SingletonMonoBehaviour<SmartPopupManager>.Instance.SelectPopupEvent.Property;
		// Group_ID 0 matches nothing, so an ungrouped event gets an empty list and the
		// single-button layout.
		m_Grouplist = Table<SmartPopupTable, SmartPopupProperty>.TableList.FindAll(x => x.Group_ID != 0 && x.Group_ID == Property.Group_ID);

		if (string.Compare(PlatformHelper.GetCurrentLanguageInfo().strLanguage, "ko") == 0)
		{
			PartyManager.Instance.WaitForTexture2(m_DownLoadTex, Property.ImageUrl, 
				new Vector2((float)m_DownLoadTexPos.width, (float)m_DownLoadTexPos.height),
				new PartyManager.WWWLoadSuccessFailDelegate(SuccessFunc1), new PartyManager.WWWLoadSuccessFailDelegate(FailFunc));
		}
		else
		{
			PartyManager.Instance.WaitForTexture2(m_DownLoadTex,Property.ImageUrl, 
				new Vector2((float)m_DownLoadTexPos.width, (float)m_DownLoadTexPos.height),
				new PartyManager.WWWLoadSuccessFailDelegate(SuccessFunc1), new PartyManager.WWWLoadSuccessFailDelegate(FailFunc));
		}

		if (m_Grouplist.Count > 1)
		{
			m_ThreeItem.SetActive(true);
			m_OneItem.SetActive(false);
			// Entries map to button slots by position, matching OnClickBtnItem1 to 3, which buy
			// entries 0, 1 and 2.
			for (int i = 0; i < m_Grouplist.Count; i++)
			{
				// The default language code shows Need_Dollay with a dollar icon; any other code
				// shows Need_Won.
				if (string.Compare(PlatformHelper.GetCurrentLanguageCode(), PlatformHelper.DEFAULT_LAGNUAGE_CODE) == 0)
				{ 
					m_Label_ThreeBtnOk[i].text = m_Grouplist[i].Need_Dollay.ToString();
					m_Spt_ThreeBtnOk[i].spriteName = "Icon_Dollar";
				}
				else
				{
					m_Label_ThreeBtnOk[i].text = m_Grouplist[i].Need_Won.ToString();
					m_Spt_ThreeBtnOk[i].spriteName = "Icon_won";
				}
			}
		}
		else
		{
			m_ThreeItem.SetActive(false);
			m_OneItem.SetActive(true);

			m_Label_OneBtnOk.text = Table<InGameMessageTable, GameMessage>.GetProperty("SMARTPOPUP_ONEBTNOK").text;
			m_Label_OneBtnCancel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SMARTPOPUP_ONEBTNCANCEL").text;
		}
	}

	/// <summary>
	/// Runs when the download succeeds and sets the texture's depth to 5.
	/// </summary>
	private void SuccessFunc1()
	{
		UITexture backTexture = m_DownLoadTex.GetComponent<UITexture>();
		backTexture.depth = 5;
	}

	private void FailFunc()
	{
	}

	void Close()
	{
		// Destroys the object two levels up, not just this one.
		Destroy(transform.parent.parent.gameObject);    // m_SmartPopupPrefab
	}

	void OnClickBtnOk()
	{
		SmartPopupProperty Property = SingletonMonoBehaviour<SmartPopupManager>.Instance.SelectPopupEvent.Property;
		// Starts the purchase with the event's Market_ID and Need_Dollay as the price, then
		// closes.
		SingletonMonoBehaviourWithName<IAPManager>.Instance.InitializeIAP(Property.Market_ID, 0, (float)Property.Need_Dollay);
		Close();
	}

	void OnClickBtnCancel()
	{
		// Cancel doesn't close the popup: OnClickBtnRealOk confirms and closes, while
		// OnClickBtnRealCancel only hides the mini popup.
		m_Minipopup.SetActive(true);
		m_MiniPopupText.text = Table<InGameMessageTable, GameMessage>.GetProperty("SMART_THIRTYDAY_MSG1").text;
	}

	void OnClickBtnRealOk()
	{
		m_Minipopup.SetActive(false);
		Close();
	}
	void OnClickBtnRealCancel()
	{
		m_Minipopup.SetActive(false);
	}

	void OnClickBtnItem1()
	{
		// Each item button buys only if the group has that many entries, but it closes the popup
		// either way.
		if (m_Grouplist.Count > 0)
		{
			SingletonMonoBehaviour<SmartPopupManager>.Instance.BuySelectItem(m_Grouplist[0].Market_ID);
		}
		m_Minipopup.SetActive(false);
		Close();
	}
	void OnClickBtnItem2()
	{
		if (m_Grouplist.Count > 1)
		{
			SingletonMonoBehaviour<SmartPopupManager>.Instance.BuySelectItem(m_Grouplist[1].Market_ID);
		}
		m_Minipopup.SetActive(false);
		Close();
	}

	void OnClickBtnItem3()
	{
		if (m_Grouplist.Count > 2)
		{
			SingletonMonoBehaviour<SmartPopupManager>.Instance.BuySelectItem(m_Grouplist[2].Market_ID);
		}
		m_Minipopup.SetActive(false);
		Close();
	}
}
