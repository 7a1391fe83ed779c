/*
 * Box list window. On activation it refreshes five BoxButtonInfo entries, pairing tier i with key
 * i, and writes their box and key counts to the labels; tier 0 has no key label. OnBoxClick gets
 * an index from BoxButton. It shows a message when there are no boxes and returns early for tier 0
 * or when a key is held. Otherwise it switches to the open popup and hands over the tier's info
 * and the gem count. Start fills box sprites and names from tables.
 */
using UnityEngine;
using System.IO;

public class BomulBoxUISequence : GameSeqence
{
	const int BOXMAX = 5;
	#region Variable
	public UILabel m_PlatinumBoxNum;
	public UILabel m_GoldBoxNum;
	public UILabel m_SilverBoxNum;
	public UILabel m_BronzBoxNum;
	public UILabel m_WoodBoxNum;
	public UILabel m_PlatinumKeyNum;
	public UILabel m_GoldKeyNum;
	public UILabel m_SilverKeyNum;
	public UILabel m_BronzKeyNum;
	/// <summary>
	/// SetInfo is called directly on array elements, so each struct is updated in place. Copying an
	/// element to a local first would lose the update.
	/// </summary>
	BoxButtonInfo[] m_BoxButtonInfo = new BoxButtonInfo[5];

	public UISprite[] m_Box = new UISprite[5];
	public UILabel[] m_LabelBox = new UILabel[5];

	string[] m_strBoxSpriteName = new string[5];

	#endregion

	#region Main Function

	private void OnActivateWindow()
	{
		m_BoxButtonInfo[0].SetInfo(0, 0);
		m_BoxButtonInfo[1].SetInfo(1, 1);
		m_BoxButtonInfo[2].SetInfo(2, 2);
		m_BoxButtonInfo[3].SetInfo(3, 3);
		m_BoxButtonInfo[4].SetInfo(4, 4);
		// 보물 상자 초기화
		m_WoodBoxNum.text = m_BoxButtonInfo[0].nBoxNum.ToString();
		m_BronzBoxNum.text = m_BoxButtonInfo[1].nBoxNum.ToString();
		m_SilverBoxNum.text = m_BoxButtonInfo[2].nBoxNum.ToString();
		m_GoldBoxNum.text = m_BoxButtonInfo[3].nBoxNum.ToString();
		m_PlatinumBoxNum.text = m_BoxButtonInfo[4].nBoxNum.ToString();
		// 보물 키 초기화
		m_BronzKeyNum.text = m_BoxButtonInfo[1].nKeyNum.ToString();
		m_SilverKeyNum.text = m_BoxButtonInfo[2].nKeyNum.ToString();
		m_GoldKeyNum.text = m_BoxButtonInfo[3].nKeyNum.ToString();
		m_PlatinumKeyNum.text = m_BoxButtonInfo[4].nKeyNum.ToString();
	}

	private void OnDeactivateWindow()
	{

	}

	/// <summary>
	/// Example: index 2 with 1 box and 0 keys passes every early return and opens the popup. An
	/// index outside 0–4 throws on the array access.
	/// </summary>
	private void OnBoxClick(int nBoxButtonIndex)
	{
		PKT_GetUserInfoResult pkInfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		// 박스가 0개면 메시지 박스 열기
		if (m_BoxButtonInfo[nBoxButtonIndex].nBoxNum == 0)
		{
			WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("BOX_ZERO").text);
			return;
		}
		if(nBoxButtonIndex == 0)
		{
			return;
		}
		if (m_BoxButtonInfo[nBoxButtonIndex].nBoxNum > 0 && m_BoxButtonInfo[nBoxButtonIndex].nKeyNum > 0)
		{
			return;
		}
		// 박스가 있는데 박스 열쇠가 0일 경우, 젬으로 구입가능하냐?
		IngamePlay.Instance.GotoBomulBoxOpenUI();
		// The gem count goes from the packet to SetType's myGem.
		BomulBoxOpenUISequence.Instance.SetType(m_BoxButtonInfo[nBoxButtonIndex], pkInfo.Gem, nBoxButtonIndex);
	}

	void OpenChestResult()
	{
	}

	#endregion

	void Start()
	{
		if (null == cPacketManager.Instance)
			return;
		m_strBoxSpriteName[0] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("BoxUI_WoodBoxSprite").Path;
		m_strBoxSpriteName[1] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("BoxUI_BronzeBoxSprite").Path;
		m_strBoxSpriteName[2] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("BoxUI_SilverBoxSprite").Path;
		m_strBoxSpriteName[3] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("BoxUI_GoldBoxSprite").Path;
		m_strBoxSpriteName[4] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("BoxUI_PlatinumBoxSprite").Path;
		// BOXMAX must not exceed the length of m_Box or m_strBoxSpriteName.
		for (int index = 0; index < BOXMAX; index++ )
		{
			m_Box[index].spriteName = m_strBoxSpriteName[index];
		}
		// Names come from item index 100000401 plus the slot, the same base OpenBoxByGem uses for
		// box icons.
		int nBaseIndex = 100000401;
		for (int i = 0; i < m_LabelBox.Length; i++)
		{
			string sprname = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(nBaseIndex + i).Name;
			m_LabelBox[i].text = sprname;
		}
	}
	void Awake()
	{
		// Matches the UI index that BomulBoxUIState assigns.
		UIIndex = 9;
	}
}
