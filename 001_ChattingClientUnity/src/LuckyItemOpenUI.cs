/*
 * Shows the reward from opening a lucky chest. EnterUI reads the chest result packet, looks the
 * item up in the master table and fills one panel according to ItemType: the pet card for type 30,
 * the equipment panel for types 21 to 24, or a plain icon with name and count for any other type.
 * Star then plays a star-drop effect for pet and equipment rewards, which ends in FinishAnimation,
 * and finishes at once for all other rewards. OnSkip rebuilds the same panel without the star
 * effect.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class LuckyItemOpenUI : UIAnimationResultUI
{
	/// <summary>
	/// Master-table row of the rewarded item; it is set in EnterUI or OnSkip and read by Star to
	/// choose the branch and the star source.
	/// </summary>
	private MasterItemsProperty	m_property;

	public GameObject			m_LuckyObj;
	public UISprite				m_SpriteItem;
	public UILabel				m_LabelItemName;

	public PetCardBack			m_PetCardBack;

	public GameObject			m_EquipObj;
	public UISprite				m_ItemIcon;
	public UISprite				m_ItemStarSprite;
	public UILabel				m_LabelName;
	public UILabel				m_Label_FixStat;
	
	EquipItemInfoProperty		m_itemProperty;

	ItemInfo					m_ItemInfo;
	public ItemInfoPopup.SetEffect	m_SetEffect;
	public UIRepositionScript		m_SetStatReposition;

	public ItemInfoPopup.RandomStat[]	m_RandomStat;
	public UIRepositionScript			m_RandomStatReposition;

	public override void Initialize ()
	{
		// Base setup runs first; then the pet card receives the sequence's cameras and parent view
		// before Init.
		base.Initialize ();

		m_PetCardBack.CharacterNameCamera = UIAniSequence.m_CharacterNameCamera;
		m_PetCardBack.CharacterViewCamera = UIAniSequence.m_CharacterViewCamera;
		m_PetCardBack.UIViewCamera = UIAniSequence.m_UIViewCamera;
		m_PetCardBack.ParentView = UIAniSequence.m_ParentView.transform;
		m_PetCardBack.Init ();
	}
	public override void EnterUI (object obj)
	{
		base.EnterUI (obj);

		// All three panels start hidden so that only the branch below shows one of them.
		m_LuckyObj.SetActive(false);
		m_PetCardBack.gameObject.SetActive(false);
		m_EquipObj.SetActive(false);

		// The result is fetched from cPacketManager by packet ID; its ItemIndex selects the master
		// row and its ItemCount labels the generic reward.
		PKT_OpenLuckyChestResult ItemResoult = cPacketManager.Instance.Allocate ((uint)ePacketID.PKT_OpenLuckyChestResult) as PKT_OpenLuckyChestResult;

		m_property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(ItemResoult.ItemIndex);

		if(m_property.ItemType == 30)
		{
			// A pet reward reads the pet from the MODIFY_PET notify info, and the card shows
			// without its background or effect.
			PetInfo Pet = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
			m_PetCardBack.CreateUI(Pet);
			m_PetCardBack.gameObject.SetActive(true);
			m_PetCardBack.m_CardBG.gameObject.SetActive(false);
			if(m_PetCardBack.Effect != null)
			{
				m_PetCardBack.Effect.SetActive(false);
			}
		}
		else if(m_property.ItemType == 21 || m_property.ItemType == 23 || m_property.ItemType == 22 || m_property.ItemType == 24)
		{
			m_EquipObj.SetActive(true);
			// Equipment details come from the MODIFY_ITEM notify info, not from the packet.
			m_ItemInfo = cPacket.Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM);
			m_itemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_ItemInfo.Index);
		
			m_ItemIcon.spriteName = m_itemProperty.IconName;
			m_ItemStarSprite.spriteName = PetTable.GetStarSpriteName(m_itemProperty.Star);
			m_LabelName.text = m_itemProperty.Name;
			
			// Slot number 4 hides the fixed stat label; other slots show the stat name and value.
			if(m_itemProperty.SlotNumber == 4)
			{
				m_Label_FixStat.gameObject.SetActive(false);
			}
			else
			{
				m_Label_FixStat.gameObject.SetActive(true);
				m_Label_FixStat.text = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)m_itemProperty.FixType, m_itemProperty.FixTypeStat);
			}
			// Two random stats are filled, so m_RandomStat and m_RandomOpType each need at least
			// two entries.
			m_RandomStat[0].Setting(m_ItemInfo.m_RandomOpType[0], (int)m_ItemInfo.Index);
			m_RandomStat[1].Setting(m_ItemInfo.m_RandomOpType[1], (int)m_ItemInfo.Index);
			m_RandomStatReposition.Reposition();
			
			m_SetEffect.Setting((int)m_ItemInfo.Index);
			m_SetStatReposition.Reposition();

			UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty ("BOMUL_RESULT").text;
		}
		else
		{
			m_LuckyObj.gameObject.SetActive(true);
			m_SpriteItem.spriteName = m_property.Icon;
			// A reward named Gold with a count of 500, for example, reads "Gold x 500".
			m_LabelItemName.text = string.Format("{0} x {1}", m_property.Name, ItemResoult.ItemCount);
		}

		UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty ("BOMUL_RESULT").text;
		Star ();
	}

	void Star()
	{
		// Only pet and equipment rewards have stars to animate; every other type ends the
		// animation here.
		if(m_property.ItemType != 21 && m_property.ItemType != 23 && 
		   m_property.ItemType != 22 && m_property.ItemType != 24 &&
		   m_property.ItemType != 30)
		{
			FinishAnimation();
			return;
		}

		GameObject targetObject = null;
		int star = 0;
		string starSpriteName = string.Empty;
		UISprite targetSprite = null;

		if(m_property.ItemType == 30)
		{
			// Pet star data is looked up by the master row's ID; awakened pets (PetAwaken 1) use
			// the awakened star sprite.
			PetProperty petProperty = Table<PetTable, PetProperty>.GetProperty(m_property.ID);
			star = petProperty.Star;
			starSpriteName = (petProperty.PetAwaken == 1) ? 
				PetTable.GetAwakeStarSpriteName(petProperty.Star) : 
					PetTable.GetStarSpriteName(petProperty.Star);
			targetSprite = m_PetCardBack.m_LevelName.m_SpriteStar;
			targetObject = UIAniSequence.m_CharacterNameCamera.gameObject;
		}

		if(m_property.ItemType == 21 || m_property.ItemType == 23 || 
		   m_property.ItemType == 22 || m_property.ItemType == 24)
		{
			// Equipment star data also comes from the master row's ID and targets the star sprite
			// on the equipment panel.
			EquipItemInfoProperty equipItemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_property.ID);
			star = equipItemProperty.Star;
			starSpriteName = PetTable.GetStarSpriteName(equipItemProperty.Star);
			targetSprite = m_ItemStarSprite;
			targetObject = gameObject;
		}
		
		StarAnimation m_StarAnimation = GameObjGenerator.Instance.GenerateEffect(targetObject, "FX_Star_Drop", Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponent<StarAnimation>();

		if(m_StarAnimation == null)
		{
			return;
		}

		m_StarAnimation.transform.localPosition = new Vector3 (0f, 0f, -100f);
		// Passes star - 1 as the count, so a 5-star reward passes 4; FinishAnimation is the
		// completion callback.
		m_StarAnimation.StartStar(targetSprite, star - 1, FinishAnimation, starSpriteName);
	}
	

	public override void OnSkip (object obj)
	{
		// Rebuilds the same panel as EnterUI from the packet and notify info, but plays no star
		// effect.
		base.OnSkip (obj);

		m_LuckyObj.SetActive(false);
		m_PetCardBack.gameObject.SetActive(false);
		m_EquipObj.SetActive(false);
	
		PKT_OpenLuckyChestResult ItemResoult = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_OpenLuckyChestResult) as PKT_OpenLuckyChestResult;
		
		m_property = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(ItemResoult.ItemIndex);
		
		if(m_property.ItemType == 30)
		{
			PetInfo Pet = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(NotifyType.MODIFY_PET);
			m_PetCardBack.CreateUI(Pet);
			m_PetCardBack.gameObject.SetActive(true);
			m_PetCardBack.m_CardBG.gameObject.SetActive(false);
			if(m_PetCardBack.Effect != null)
			{
				m_PetCardBack.Effect.SetActive(false);
			}
		}
		else if(m_property.ItemType == 21 || m_property.ItemType == 23 || m_property.ItemType == 22 || m_property.ItemType == 24)
		{
			m_EquipObj.SetActive(true);

			m_ItemInfo = cPacket.Notify_nfo.GetNotifyInfo<ItemInfo>(NotifyType.MODIFY_ITEM);
			m_itemProperty = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(m_ItemInfo.Index);

			m_ItemIcon.spriteName = m_itemProperty.IconName;
			m_ItemStarSprite.spriteName = PetTable.GetStarSpriteName(m_itemProperty.Star);
			m_LabelName.text = m_itemProperty.Name;
			
			if(m_itemProperty.SlotNumber == 4)
			{
				m_Label_FixStat.gameObject.SetActive(false);
			}
			else
			{
				m_Label_FixStat.gameObject.SetActive(true);
				m_Label_FixStat.text = EquipItemInfoTable.GetStatStr((ItemAttribute_Type)m_itemProperty.FixType, m_itemProperty.FixTypeStat);
			}
			m_RandomStat[0].Setting(m_ItemInfo.m_RandomOpType[0], (int)m_ItemInfo.Index);
			m_RandomStat[1].Setting(m_ItemInfo.m_RandomOpType[1], (int)m_ItemInfo.Index);
			m_RandomStatReposition.Reposition();
			
			m_SetEffect.Setting((int)m_ItemInfo.Index);
			m_SetStatReposition.Reposition();

			UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty ("BOMUL_RESULT").text;
		}
		else
		{
			m_LuckyObj.gameObject.SetActive(true);
			m_SpriteItem.spriteName = m_property.Icon;
			m_LabelItemName.text = string.Format("{0} x {1}", m_property.Name, ItemResoult.ItemCount);
		}
		
		UIAniSequence.m_UILabelResultName.text = Table<InGameMessageTable, GameMessage>.GetProperty ("BOMUL_RESULT").text;
	}

	public override void ExitUI ()
	{
		base.ExitUI ();
	}
}
