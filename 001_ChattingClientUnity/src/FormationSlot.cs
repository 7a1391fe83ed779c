/*
 * Shows one slot of a quest party: the leader hero with icon and level, one of the player's quest
 * pets, or a borrowed friend pet. SetUI picks the title sprite by the formation's value and
 * toggles the widgets for that kind of slot. It always ends with the swing marker hidden.
 * EquipState shows or hides that marker, and a click hands the slot itself to m_MessageObject as
 * OnSlotClick.
 */
using UnityEngine;

public class FormationSlot : MonoBehaviour
{
	public int SlotIndex;

	public GameObject m_MessageObject;

	private e_QuestPartyFormation m_formation;

	public UISprite m_SpriteChange;

	public GameObject m_Parent;

	public UISprite m_Title;

	public UISprite m_Hero;

	public UILabel m_HeroLevel;

	public PetIconItemBase m_PetIconItem;

	public bool m_IsForward;

	/// <summary>
	/// Indexed by the formation's integer value in SetUI, so the five entries follow the formation
	/// enum order.
	/// </summary>
	private string[] m_SpriteName = new string[]
	{
		"Hero",
		"Slot1",
		"Slot2",
		"Slot3",
		"Friend"
	};

	public e_QuestPartyFormation Formation
	{
		get
		{
			return this.m_formation;
		}
	}

	public void SetUI(e_QuestPartyFormation formation, int slotindex, PetInfo friendPet)
	{
		this.SlotIndex = slotindex;
		this.m_formation = formation;
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		this.m_Parent.SetActive(true);
		this.m_Title.spriteName = this.m_SpriteName[(int)formation];
		this.m_PetIconItem.DefaultSprite = "cha_party_back";
		this.m_PetIconItem.Mod = WorldManager.BattleMod.BattleMod_Quest;
		switch (formation)
		{
		case e_QuestPartyFormation.Hero:
			this.m_Hero.spriteName = userInfo.GetLeaderCharacterProperty().IconName;
			this.m_Hero.gameObject.SetActive(true);
			// The level label shows the leader character's CharLevel as plain text.
			this.m_HeroLevel.text = string.Format("{0}", userInfo.GetLeaderCharacterDataInfo().CharLevel);
			this.m_HeroLevel.gameObject.SetActive(true);
			this.m_PetIconItem.gameObject.SetActive(false);
			this.m_Title.gameObject.SetActive(false);
			break;
		case e_QuestPartyFormation.QuestPet1:
		case e_QuestPartyFormation.QuestPet2:
		case e_QuestPartyFormation.QuestPet3:
			// The user's pet list is read at the formation's value minus one.
			this.m_PetIconItem.SetUI(userInfo.GetPetInfo((int)formation - 1));
			this.m_PetIconItem.gameObject.SetActive(true);
			this.m_Hero.gameObject.SetActive(false);
			this.m_HeroLevel.gameObject.SetActive(false);
			this.m_Title.gameObject.SetActive(false);
			break;
		case e_QuestPartyFormation.FriendPet:
			this.m_PetIconItem.SetUI(friendPet);
			this.m_PetIconItem.gameObject.SetActive(true);
			this.m_Hero.gameObject.SetActive(false);
			this.m_HeroLevel.gameObject.SetActive(false);
			// Only the friend slot keeps its title sprite visible.
			this.m_Title.gameObject.SetActive(true);
			break;
		}
		this.EquipState(false);
	}

	public void EquipState(bool IsEquipState)
	{
		if (this.m_SpriteChange == null)
		{
			return;
		}
		// The rotation tween is added only on the first switch into equip state and is reused
		// afterwards. It swings back and forth on the z axis between -50 and 50 degrees.
		if (IsEquipState && this.m_SpriteChange.gameObject.GetComponent<TweenRotation>() == null)
		{
			TweenRotation tweenRotation = this.m_SpriteChange.gameObject.AddComponent<TweenRotation>();
			tweenRotation.from = new Vector3(0f, 0f, -50f);
			tweenRotation.to = new Vector3(0f, 0f, 50f);
			tweenRotation.style = UITweener.Style.PingPong;
			tweenRotation.ResetToBeginning();
		}
		this.m_SpriteChange.gameObject.SetActive(IsEquipState);
	}

	private void OnBtnClick()
	{
		if (this.m_MessageObject == null)
		{
			return;
		}
		// Passes this slot, so the receiver can read SlotIndex and Formation.
		this.m_MessageObject.SendMessage("OnSlotClick", this);
	}
}
