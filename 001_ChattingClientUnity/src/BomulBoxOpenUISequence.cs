/*
 * Runs the box-opening popup. SetType stores the tier's BoxButtonInfo, the gem count and the tier
 * index. It hides every widget and then shows one of four layouts, chosen by comparing box count,
 * key count and gem price: open by key, open by gem, no boxes, or not enough gems. Start loads one
 * box model per tier under the preview camera. The play and stop helpers act only on the model at
 * m_nBoxIndex, so SetType has to run before them. Window activation and deactivation destroy any
 * effects, stop the models and hide the widgets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class BomulBoxOpenUISequence : GameSeqence
{
	static protected BomulBoxOpenUISequence m_instance = null;
	/// <summary>
	/// Looks up the component once by a fixed scene path and caches it. Renaming any object along
	/// that path breaks the lookup.
	/// </summary>
	static public BomulBoxOpenUISequence Instance
	{
		get
		{
			if (m_instance == null)
			{
				GameObject go = GameObject.Find("IngamePlay").gameObject.transform.FindChild("MainUI").FindChild("BomulBoxOpenUI").FindChild("Anchor").FindChild("BomulBoxOpenUIWindow").gameObject;
				if (go == null)
					return null;
				m_instance = go.GetComponent<BomulBoxOpenUISequence>();
			}
			return m_instance;
		}
	}

	public UISprite m_Sprite_GetItem;
	public UILabel m_Label_Get_Item;
	public UILabel m_Label_Explain_Status;
	public UILabel m_Label_Need_GemNum;
	public UISprite m_Sprite_Gem;
	public UISprite m_SlicedSpr_Gem_Back;
	public UnityEngine.GameObject m_BtnBack;
	public UnityEngine.GameObject m_BtnOpenByGem;
	public UnityEngine.GameObject m_BtnGoGemShop;
	public UnityEngine.GameObject m_BtnBack2;
	public UnityEngine.GameObject m_BtnGemLackBack;
	public UnityEngine.GameObject m_ExplainTextBack;
	public UnityEngine.GameObject m_IconBack;
	public UILabel m_Label_Title;
	public UnityEngine.GameObject m_TitleBack;
	public UnityEngine.GameObject m_PreviewCam;
	public UISprite m_Sspr_GradeBack;
	public UISprite m_Spr_GradeStar;
	public UISprite m_Spr_PetIcon;
	public string m_DrumSoundName;
	/// <summary>
	/// Played together with the "itemBox_open" clip in TestCoroutine.
	/// </summary>
	public string m_FixSoundName;
	public string m_BoomSound;
	/// <summary>
	/// 알 생성 위치
	/// </summary>
	public UnityEngine.GameObject m_EggPosition;
	public UnityEngine.GameObject m_ResultEffectPosition;
	public UnityEngine.GameObject m_effectprefab1;
	public UnityEngine.GameObject m_effectprefab2;

	/// <summary>
	/// One model per tier, indexed by tier number 0–4, the same as m_nBoxIndex.
	/// </summary>
	UnityEngine.GameObject[] m_DragonNest = new UnityEngine.GameObject[5];
	UnityEngine.GameObject m_effect1;
	UnityEngine.GameObject m_effect2;
	UnityEngine.GameObject m_DragonNestPrefab;
	/// <summary>
	/// Filled alongside m_DragonNest, with the first Animation found under each model.
	/// </summary>
	UnityEngine.Animation[] m_EggAnimation = new UnityEngine.Animation[5];
	int m_nMyGem;
	BoxButtonInfo m_BoxButtonInfo;
	uint m_RewardItemIndex;
	uint m_RewardMonsterCard;
	ushort m_ItemCount;
	/// <summary>
	/// Checked by TestCoroutine to decide whether to play the open clip. OpenBoxByGem and the end
	/// of TestCoroutine set it to false.
	/// </summary>
	bool m_isOnOpenChestResult;
	string[] m_strItemBox = new string[5];
	int m_nBoxIndex;
	void Awake()
	{
		// The same value that BomulBoxOpenUIState.Awake assigns.
		UIIndex = 10;
	}

	void Start()
	{
		// The order must match the tier numbers, because InitBoxAnimation fills slot i from path
		// i.
		m_strItemBox[0] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("WoodBox").Path;
		m_strItemBox[1] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("BronzBox").Path;
		m_strItemBox[2] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("SilverBox").Path;
		m_strItemBox[3] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("GoldBox").Path;
		m_strItemBox[4] = Table<ResourcePathTable, ResourcePathProperty>.GetProperty("PlatinumBox").Path;
		// Needs m_strItemBox filled first, so it runs after the five lookups.
		InitBoxAnimation();

		if (null == cPacketManager.Instance)
			return;
	}

	/// <summary>
	/// Rebuilds the current layout from the stored info, gems and tier, so it relies on an earlier
	/// SetType call.
	/// </summary>
	void ResetSubWindow()
	{
		if (m_effect1 != null)
		{
			UnityEngine.Object.DestroyImmediate(m_effect1);
			m_effect1 = null;
		}
		if (m_effect2 != null)
		{
			UnityEngine.Object.DestroyImmediate(m_effect2);
			m_effect2 = null;
		}
		SetType(m_BoxButtonInfo, (uint)m_nMyGem, m_nBoxIndex);
	}

	void OnActivateWindow()
	{
		// Hides all five models so that none from an earlier opening shows when the window
		// appears.
		AllStopBoxAnimation();
	}

	void OnDeactivateWindow()
	{
		if (m_effect1 != null)
		{
			UnityEngine.Object.DestroyImmediate(m_effect1);
			m_effect1 = null;
		}
		if (m_effect2 != null)
		{
			UnityEngine.Object.DestroyImmediate(m_effect2);
			m_effect2 = null;
		}
		// Stops only the current tier's model. HiddenAllWidget then stops all five.
		StopBoxAnimation();
		HiddenAllWidget();
	}

	/// <summary>
	/// Example: tier 2 with 3 boxes, 0 keys, price 50 and 30 gems fails the key and gem branches,
	/// skips the no-box branch and shows the not-enough-gems layout. Tier 0 with any boxes always
	/// goes to OpenBoxByKey. A negative key count with boxes matches no branch, so everything stays
	/// hidden.
	/// </summary>
	public void SetType(BoxButtonInfo info, uint myGem, int nBoxIndex)
	{
		m_nBoxIndex = nBoxIndex;
		// Clears the previous layout first, so only the chosen layout's widgets end up visible.
		HiddenAllWidget();
		m_BoxButtonInfo = info;
		m_nMyGem = (int)myGem;
		if (m_BoxButtonInfo.nBoxItemIndex == 0)
		{
			if (m_BoxButtonInfo.nBoxNum > 0)
			{
				OpenBoxByKey();
			}
			else
				OpenBoxBoxNumZero();
		}
		else
		{
			if (m_BoxButtonInfo.nBoxNum > 0 &&
				m_BoxButtonInfo.nKeyNum > 0)
			{
				OpenBoxByKey();
			}
			else if (m_BoxButtonInfo.nBoxNum > 0 &&
					m_BoxButtonInfo.nKeyNum == 0 &&
					m_BoxButtonInfo.nNeedGem <= m_nMyGem)
			{
				OpenBoxByGem();
			}
			else if (m_BoxButtonInfo.nBoxNum == 0)
				OpenBoxBoxNumZero();
			else if (m_BoxButtonInfo.nBoxNum > 0 &&
					m_BoxButtonInfo.nKeyNum == 0 &&
					m_BoxButtonInfo.nNeedGem > m_nMyGem)
				OpenBoxKeyNumZeroGemNumLack();
		}
	}
	/// <summary>
	/// The world-space offset from the camera (0.4 down, 4 forward) and the scale of 300 place each
	/// model in front of the preview camera. Putting it on "CharacterLayer" decides which camera
	/// draws it. If AddChild yields null, that tier's model and animation slots stay null.
	/// </summary>
	void InitBoxAnimation()
	{
		for (int i = 0; i < 5; i++)
		{
			m_DragonNestPrefab = ResourceManager.Instance.RetrieveObject<UnityEngine.GameObject>(m_strItemBox[i]);
			m_DragonNest[i] = NGUITools.AddChild(m_PreviewCam, m_DragonNestPrefab);
			if (m_DragonNest[i] != null)
			{
				m_DragonNest[i].transform.localScale = new UnityEngine.Vector3(300f, 300f, 300f);
				m_DragonNest[i].transform.position = m_PreviewCam.transform.position + new UnityEngine.Vector3(0f, -0.4f, 4f);
				m_DragonNest[i].transform.localRotation = UnityEngine.Quaternion.Euler(-90, 210, 0);
				GameUtil.SetGameObjectLayer(m_DragonNest[i], UnityEngine.LayerMask.NameToLayer("CharacterLayer"));
				m_EggAnimation[i] = m_DragonNest[i].GetComponentInChildren<UnityEngine.Animation>();
			}
		}
		// Every model starts hidden and stopped.
		AllStopBoxAnimation();
	}

	void PlayBoxAnimation()
	{
		if (m_DragonNest[m_nBoxIndex] != null)
		{
			m_DragonNest[m_nBoxIndex].SetActive(true);
			m_EggAnimation[m_nBoxIndex].Play();
		}
	}

	/// <summary>
	/// Plays a named clip, for example "itemBox_open" from TestCoroutine, on the current tier's
	/// model.
	/// </summary>
	void PlayBoxAnimation(string strAniname)
	{
		if (m_DragonNest[m_nBoxIndex] != null)
		{
			  m_DragonNest[m_nBoxIndex].SetActive(true);
			  m_EggAnimation[m_nBoxIndex].Play(strAniname);
		}
	}

	void AllStopBoxAnimation()
	{
		for (int i = 0; i < 5; i++ )
		{
			if (m_DragonNest[i] != null)
			{
				m_DragonNest[i].SetActive(false);
				m_EggAnimation[i].Stop();
			}
		}
	}
	void StopBoxAnimation()
	{
		if (m_DragonNest[m_nBoxIndex] != null)
		{
			m_DragonNest[m_nBoxIndex].SetActive(false);
			m_EggAnimation[m_nBoxIndex].Stop();
		}
	}

	void OpenBoxByKey()
	{
	}

	/// <summary>
	/// The box icon comes from item index 100000401 plus the tier, for example tier 3 gives
	/// 100000404. BomulBoxUISequence uses the same base for the box names.
	/// </summary>
	void OpenBoxByGem()
	{
		m_isOnOpenChestResult = false;
		m_Sprite_GetItem.gameObject.SetActive(true);
		if (m_nBoxIndex == 0)
		{
			m_Sprite_GetItem.spriteName = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(100000401).Icon;
		}
		else if (m_nBoxIndex == 1)
		{
			m_Sprite_GetItem.spriteName = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(100000402).Icon;
		}
		else if (m_nBoxIndex == 2)
		{
			m_Sprite_GetItem.spriteName = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(100000403).Icon;
		}
		else if (m_nBoxIndex == 3)
		{
			m_Sprite_GetItem.spriteName = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(100000404).Icon;
		}
		else if (m_nBoxIndex == 4)
		{
			m_Sprite_GetItem.spriteName = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(100000405).Icon;
		}
		m_IconBack.SetActive(true);
		m_ExplainTextBack.SetActive(true);
		m_BtnOpenByGem.gameObject.SetActive(true);
		m_Label_Explain_Status.gameObject.SetActive(true);
		m_SlicedSpr_Gem_Back.gameObject.SetActive(true);
		m_Sprite_Gem.gameObject.SetActive(true);
		m_Label_Need_GemNum.gameObject.SetActive(true);

		// 버튼 이름 바꿔주기
		m_BtnOpenByGem.gameObject.transform.FindChild("Label").GetComponent<UILabel>().text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_BTN_OPENGEM").text;

		// 적혀 있는 적당한 문자열 교체
		m_Label_Explain_Status.text = m_BoxButtonInfo.strGrade + Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_OPENGEM").text;

		// Shows the key price that SetInfo looked up.
		m_Label_Need_GemNum.text = m_BoxButtonInfo.nNeedGem.ToString();

		// 확인 버튼
		m_BtnBack.SetActive(true);

		// 타이틀 설정
		m_Label_Title.gameObject.SetActive(true);
		m_Label_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMUL_GEM").text;
		m_TitleBack.SetActive(true);
	}

	/// <summary>
	/// The no-box layout shows only text, a title and the second back button, with no item icon.
	/// </summary>
	void OpenBoxBoxNumZero()
	{
		m_IconBack.SetActive(true);
		m_ExplainTextBack.SetActive(true);
		m_Label_Explain_Status.gameObject.SetActive(true);

		m_Label_Explain_Status.text = m_BoxButtonInfo.strGrade + Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_BOXLACK").text;

		// 버튼
		m_BtnBack2.SetActive(true);

		m_Label_Title.gameObject.SetActive(true);
		m_Label_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMUL_BOXZERO").text;
		m_TitleBack.SetActive(true);
	}

	void OpenBoxKeyNumZeroGemNumLack()
	{
		// 획득 아이템
		m_Sprite_GetItem.gameObject.SetActive(true);
		// nKeyItemIndex already holds the item-table index that SetInfo substituted, so the icon
		// is the tier's key.
		m_Sprite_GetItem.spriteName = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_BoxButtonInfo.nKeyItemIndex).Icon;

		m_IconBack.SetActive(true);
		m_ExplainTextBack.SetActive(true);
		m_Label_Explain_Status.gameObject.SetActive(true);

		// 힌 젬이 모자라다 현금으로 구입해라

		m_Label_Explain_Status.text = m_BoxButtonInfo.strGrade + Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_GOSHOP").text;

		m_BtnGoGemShop.gameObject.SetActive(true);
		m_BtnGoGemShop.gameObject.transform.FindChild("Label_Close").GetComponent<UILabel>().text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMULBOXOPEN_UI_BTN_GOSHOP").text;

		m_Label_Title.gameObject.SetActive(true);
		m_Label_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("BOMUL_GOSHOP").text;
		m_TitleBack.SetActive(true);

		m_BtnGemLackBack.SetActive(true);
	}

	void OnButtonBack()
	{
		// Destroys effects and hides widgets before leaving, so nothing stays visible after the
		// return.
		OnDeactivateWindow();	// 젬구입창이 원래 OnReturnBack 이라 창 닫기창을 대체함
		OnReturnBack();
	}

	void OnButtonOpenByGem()
	{
		// The gem sprite is visible only in the gem-open layout. There the button just clears the
		// widgets. Otherwise it cleans up, calls OnReturnBack twice and asks TopinfoPanel to run
		// "GemPlusButton".
		if (m_Sprite_Gem.gameObject.activeInHierarchy)
		{
			// reset action
			HiddenAllWidget();
		}
		else
		{
			OnDeactivateWindow();
			HiddenAllWidget();
			OnReturnBack();
			OnReturnBack();
			// With DontRequireReceiver, no error is logged if nothing handles the message.
			TopinfoPanel.Instance.SendMessage("GemPlusButton", SendMessageOptions.DontRequireReceiver);
		}

	}

	void OpenChestResult()
	{
	}

	/// <summary>
	/// Hides every widget any layout can show, plus the grade and pet sprites, and stops all
	/// models, giving SetType a blank starting point.
	/// </summary>
	void HiddenAllWidget()
	{
		m_Sprite_GetItem.gameObject.SetActive(false);
		m_Label_Get_Item.gameObject.SetActive(false);
		m_Label_Explain_Status.gameObject.SetActive(false);
		m_Label_Need_GemNum.gameObject.SetActive(false);
		m_Sprite_Gem.gameObject.SetActive(false);
		m_SlicedSpr_Gem_Back.gameObject.SetActive(false);
		m_BtnBack.SetActive(false);
		m_BtnBack2.SetActive(false);
		m_BtnGemLackBack.SetActive(false);
		m_BtnOpenByGem.SetActive(false);
		m_BtnGoGemShop.SetActive(false);
		m_ExplainTextBack.SetActive(false);
		m_IconBack.SetActive(false);
		m_Label_Title.gameObject.SetActive(false);
		m_TitleBack.SetActive(false);

		m_Sspr_GradeBack.gameObject.SetActive(false);
		m_Spr_GradeStar.gameObject.SetActive(false);
		m_Spr_PetIcon.gameObject.SetActive(false);
		AllStopBoxAnimation();
	}

	/// <summary>
	/// After the wait, a set flag plays the open clip and sound. Otherwise it starts another run
	/// with a 3-second wait. After a further 1.5 seconds it calls FixItem and clears the flag.
	/// </summary>
	IEnumerator TestCoroutine(float waittime)
	{
		yield return new WaitForSeconds(waittime);
		if (m_isOnOpenChestResult)
		{
			PlayBoxAnimation("itemBox_open");
			SoundManager.Instance.PlaySound(m_FixSoundName);
		}
		else
		{
			StopCoroutine("TestCoroutine");
			StartCoroutine(TestCoroutine(3f));
		}

		yield return new WaitForSeconds(1.5f);
		FixItem();

		m_isOnOpenChestResult = false;

		StopCoroutine("TestCoroutine");
	}

	void FixItem()
	{
	}

	GameObject CreateEffect(GameObject prefab, GameObject parent)
	{
		// Places the instance at the parent's origin, scaled by 100. Copying the parent's layer
		// makes it render with the same camera as the parent.
		GameObject go = GameObject.Instantiate(prefab) as GameObject;
		go.transform.parent = parent.transform;
		go.transform.localPosition = UnityEngine.Vector3.zero;
		go.transform.localScale = new Vector3(100f, 100f, 100f);
		GameUtil.SetGameObjectLayer(go, parent.layer);
		return go;
	}

	void Update()
	{
	}
}
