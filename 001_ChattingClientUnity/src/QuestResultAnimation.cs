/*
 * Plays the quest result reward animation with one or two reward slots and a star-drop effect.
 * InitSetUI fills the slots, either from the PKT_FinishQuestResult packet or from caller-supplied
 * index/count pairs, and plays an opening clip. SetStarAnimation then drops stars onto pet and
 * equipment rewards through the one shared FX_Star_Drop effect made in Awake. In the two-slot
 * types, the first call handles slot one and chains FinishAnimation to play the third clip; later
 * calls handle slot two. OnBtnClose hides the parent and sends "NextStep" to the current game
 * state's sequence.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestResultAnimation : MonoBehaviour
{
    public enum AnimationType
    {
        Type1,
        Type2,
        Type3,
        Type4,
        MAX
    }

    /// <summary>
    /// One reward slot. m_RewardItemProperty holds the looked-up master item and is what SetStar
    /// and CreateStarAni read back.
    /// </summary>
    [System.Serializable]
    public class ResultItem
    {
        public GameObject m_ResultItem;
        public UIItemIcon m_ItemIcon;
        public UISprite m_Star;
        public UILabel m_Name;
        public GameObject m_ModelObj;
        public UIRepositionScript m_Reposition;
        public UISprite m_AreaSprite;
        public UISprite m_TypeSprite;

		public MasterItemsProperty	m_RewardItemProperty;

        float m_scaleOffSet = 0.7f;

        /// <summary>
        /// An index missing from the item master hides the slot. SetStar later does nothing for
        /// that slot, and CreateStarAni gives it no star drop.
        /// </summary>
        public void SetResultItem(int RewardItemIdx, int RewardItemCount, AnimationType type)
        {
			m_RewardItemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(RewardItemIdx);
			if (m_RewardItemProperty == null)
            {
               m_ResultItem.SetActive(false);
               return; 
            }

            // Area and type sprites start hidden; only the pet branch turns them on.
            m_AreaSprite.gameObject.SetActive(false);
            m_TypeSprite.gameObject.SetActive(false);
			if (m_RewardItemProperty.ItemType == (int)e_ItemType.ITEMTYPE_PET)
            {
                // The same reward index is looked up in the pet table and the character table, so
                // a pet reward needs an entry in both.
                PetProperty pet_item = Table<PetTable, PetProperty>.GetProperty(RewardItemIdx);

                m_Name.text = pet_item.Name;
                PetInfo pinfo = new PetInfo();
                pinfo.PetIndex = pet_item.ID;

                CharacterProperty charProperty = Table<CharacterTable, CharacterProperty>.GetProperty(RewardItemIdx);

                // The pet is shown as a 3D model under m_ModelObj, with render queue 3450 and the
                // GameUI layer. The star effect later uses 4000, which puts it above this model.
                GameObject sd_obj = (GameObjGenerator.Instance.CreateTargetScaleCharacter(charProperty.ID, m_ModelObj.transform, m_ItemIcon.m_LockSprite.transform, Vector3.zero, m_scaleOffSet));
                sd_obj.transform.parent = m_ModelObj.transform;
                sd_obj.transform.localPosition = Vector3.zero;
                GameObjGenerator.Instance.SetRenderQueue(sd_obj, 3450);

                GameUtil.SetGameObjectLayer(sd_obj, LayerMask.NameToLayer("GameUI"));
                m_Star.gameObject.SetActive(true);
                m_ItemIcon.gameObject.SetActive(false);
                // For Type3 the pet's star sprite is left as it was here; SetStar can apply it
                // later.
                if (type != AnimationType.Type3)
                {
                    m_Star.spriteName = PetTable.GetStarSpriteName(pet_item.Star);
                }

                m_AreaSprite.spriteName = PetLibraryTable.GetAreaIcon(pet_item.PetAREA_TYPE);
                m_TypeSprite.spriteName = PetTable.GetTypeSprite(pet_item.ID);
                m_AreaSprite.gameObject.SetActive(true);
                m_TypeSprite.gameObject.SetActive(true);
            }
			else if (m_RewardItemProperty.ItemType == (int)e_ItemType.ITEMTYPE_ARMOR ||
				m_RewardItemProperty.ItemType == (int)e_ItemType.ITEMTYPE_WEAPON ||
				m_RewardItemProperty.ItemType == (int)e_ItemType.ITEMTYPE_HELMET ||
				m_RewardItemProperty.ItemType == (int)e_ItemType.ITEMTYPE_ACCESSORY)
            {
                m_ItemIcon.SetUI(RewardItemIdx);
				m_Name.text = string.Format("{0}", m_RewardItemProperty.Name);

                m_Star.gameObject.SetActive(false);
            }
            else
            {
                m_ItemIcon.SetUI(RewardItemIdx);
				m_Name.text = string.Format("{0} {1}", m_RewardItemProperty.Name, RewardItemCount);
                m_Star.gameObject.SetActive(false);
            }

            m_Reposition.Reposition();
        }

        /// <summary>
        /// Sets the slot star from the pet table by the stored item ID. Non-pet items whose ID has
        /// no pet entry are left unchanged.
        /// </summary>
        public void SetStar()
        {
			if (m_RewardItemProperty == null)
            {
                return;
            }

			PetProperty pet_item = Table<PetTable, PetProperty>.GetProperty(m_RewardItemProperty.ID);
			if (pet_item == null)
			{
				return;
			}

            m_Star.spriteName = PetTable.GetStarSpriteName(pet_item.Star);
        }
    }
    
    /// <summary>
    /// Type set by the last InitSetUI call. SetStarAnimation chooses which slots get stars from it.
    /// </summary>
    AnimationType m_Type;

    public UILabel m_Title;
    public UILabel m_TouchLabel;
    public ResultItem m_RewardItem_1;
    public ResultItem m_RewardItem_2;
    public Animation m_Animation;

	GameObject m_stardropEffect;

    /// <summary>
    /// Reset by each InitSetUI. It lets successive SetStarAnimation calls in Type2/Type3 move from
    /// slot one to slot two.
    /// </summary>
    bool m_IsRewardStar1 = false;

    /// <summary>
    /// Clip names in the order the Animation component lists them. Index 0 is the one-slot opening,
    /// 1 is the two-slot opening and 2 is played by FinishAnimation.
    /// </summary>
    List<string> m_AnimationName = new List<string>();

    void Awake()
    {
        foreach (AnimationState clip in m_Animation)
        {
            m_AnimationName.Add(clip.clip.name);
        }

		// Created once per instance, hidden, and reused for every star drop; OnDestroy destroys
		// it.
		m_stardropEffect = GameObjGenerator.Instance.GenerateEffect(this.gameObject, "FX_Star_Drop", Vector3.zero, LayerMask.NameToLayer("GameUI"));
		m_stardropEffect.SetActive(false);
    }

	void OnDestroy()
	{
		if (m_stardropEffect != null)
		{
			Object.Destroy(m_stardropEffect);
			m_stardropEffect = null;
		}
	}

    public void InitSetUI(AnimationType type)
    {
        PKT_FinishQuestResult data = cPacketManager.Instance.Allocate<PKT_FinishQuestResult>((uint)ePacketID.PKT_FinishQuestResult);

        m_TouchLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("TOUCH_WINDOWS_CLOSE").text;

        m_Type = type;

        m_IsRewardStar1 = false;
        int play_anim_index = 0;
        // Type1 shows only the quest reward. Type2 and Type3 show the intrusion item and the
        // reward. Type4 shows only the intrusion item. Any other value keeps clip 0 and leaves the
        // slots and title unchanged.
        switch (type)
        {
            case AnimationType.Type1:
                {
                    m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_REWARDITEM_TITLE").text;
                    m_RewardItem_1.SetResultItem(data.RewardItem.ItemIndex, data.RewardItem.ItemCount, type);
                    m_RewardItem_2.m_ResultItem.SetActive(false);
                    play_anim_index = 0;
                } break;
            case AnimationType.Type2:
                {
                    m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_INTRUTION_TITLE").text;
                    m_RewardItem_1.SetResultItem(data.IntrusionItem.ItemIndex, data.IntrusionItem.ItemCount, type);
                    m_RewardItem_2.SetResultItem(data.RewardItem.ItemIndex, data.RewardItem.ItemCount, type);
                    play_anim_index = 1;
                } break;
            case AnimationType.Type3:
                {
                    m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_INTRUTION_TITLE").text;
                    m_RewardItem_1.SetResultItem(data.IntrusionItem.ItemIndex, data.IntrusionItem.ItemCount, type);
                    m_RewardItem_2.SetResultItem(data.RewardItem.ItemIndex, data.RewardItem.ItemCount, type);
                    play_anim_index = 1;
                } break;
            case AnimationType.Type4:
                {
                    m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_INTRUTION_TITLE").text;
                    m_RewardItem_1.SetResultItem(data.IntrusionItem.ItemIndex, data.IntrusionItem.ItemCount, type);
                    m_RewardItem_2.m_ResultItem.SetActive(false);
                    play_anim_index = 0;
                } break;
            default: break;
        }
        m_Animation.Play(m_AnimationName[play_anim_index]);
    }

    /// <summary>
    /// list holds index/count pairs as boxed ints: Type1 reads two values and Type2 reads four.
    /// Other boxed types fail the casts. Types other than Type1 and Type2 only set the texts and
    /// play clip 0.
    /// </summary>
    public void InitSetUI(AnimationType type, string Title, params object[] list)
    {
        m_TouchLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("TOUCH_WINDOWS_CLOSE").text;

        m_Type = type;

        m_IsRewardStar1 = false;

        m_Title.text = Title;

        int play_anim_index = 0;
        switch (type)
        {
            case AnimationType.Type1:
                {
                    m_RewardItem_1.SetResultItem((int)list[0], (int)list[1], type);
                    m_RewardItem_2.m_ResultItem.SetActive(false);
                    play_anim_index = 0;
                } break;
            case AnimationType.Type2:
                {
                    m_RewardItem_1.SetResultItem((int)list[0], (int)list[1], type);
                    m_RewardItem_2.SetResultItem((int)list[2], (int)list[3], type);
                    play_anim_index = 1;
                } break;
            default: break;
        }

        m_Animation.Play(m_AnimationName[play_anim_index]);
    }

    void SetStarAnimation()
    {
        switch (m_Type)
        {
            case AnimationType.Type1:
                {
                    CreateStarAni(m_RewardItem_1.m_RewardItemProperty, m_RewardItem_1, null);
                } break;
            case AnimationType.Type2:
            case AnimationType.Type3:
                {
                    // The first call in a two-slot type chains FinishAnimation after slot one's
                    // stars. Every later call drops stars on slot two with no callback.
                    if (m_IsRewardStar1 == false)
                    {
                        CreateStarAni(m_RewardItem_1.m_RewardItemProperty, m_RewardItem_1, new Callback(FinishAnimation));
                        m_IsRewardStar1 = true;
                    }
                    else
                    {
                        CreateStarAni(m_RewardItem_2.m_RewardItemProperty, m_RewardItem_2, null);
                    }
                } break;
            case AnimationType.Type4:
                {
                    CreateStarAni(m_RewardItem_1.m_RewardItemProperty, m_RewardItem_1, null);
                } break;
        }
    }

    void FinishAnimation()
    {
        // Needs at least three clips on the Animation component, since it plays the third.
        m_Animation.Play(m_AnimationName[2]);
    }

    /// <summary>
    /// Only pet and equipment rewards get the star drop. Other types and a missing item run the
    /// callback at once and return.
    /// </summary>
    void CreateStarAni(MasterItemsProperty property, ResultItem resultitem, Callback call)
    {
        //펫,장비만 별나옴
        if (property == null || property.ItemType != (int)e_ItemType.ITEMTYPE_PET &&
			property.ItemType != (int)e_ItemType.ITEMTYPE_ARMOR &&
			property.ItemType != (int)e_ItemType.ITEMTYPE_WEAPON &&
			property.ItemType != (int)e_ItemType.ITEMTYPE_HELMET &&
			property.ItemType != (int)e_ItemType.ITEMTYPE_ACCESSORY)
        {
            if (call != null) call();
            return;
        }

		// If the effect lacks a StarAnimation, this returns without running the callback, so
		// FinishAnimation would not play.
		StarAnimation star = m_stardropEffect.GetComponent<StarAnimation>();
        if (star == null)
        {
            return;
        }

		m_stardropEffect.SetActive(true);

		int	star_level		= 0;
		string star_sprite	= string.Empty;
        UISprite dest_star  = null;

		if (property.ItemType == (int)e_ItemType.ITEMTYPE_PET)
		{
			PetProperty pet_info = Table<PetTable, PetProperty>.GetProperty(property.ID);
			star_level	= pet_info.Star;
			// Awakened pets (PetAwaken 1) use the awakened star sprite set.
			star_sprite = (pet_info.PetAwaken == 1) ? PetTable.GetAwakeStarSpriteName(pet_info.Star) : PetTable.GetStarSpriteName(pet_info.Star);
            dest_star   = resultitem.m_Star;
		}
		else if (property.ItemType == (int)e_ItemType.ITEMTYPE_ARMOR ||
				property.ItemType == (int)e_ItemType.ITEMTYPE_WEAPON ||
				property.ItemType == (int)e_ItemType.ITEMTYPE_HELMET ||
				property.ItemType == (int)e_ItemType.ITEMTYPE_ACCESSORY)
		{
			EquipItemInfoProperty eqinfo = Table<EquipItemInfoTable, EquipItemInfoProperty>.GetProperty(property.ID);
			star_level	= eqinfo.Star;
			star_sprite = PetTable.GetStarSpriteName(eqinfo.Star);
            dest_star   = resultitem.m_ItemIcon.m_EquipItemUI.m_Star;
        }

        UIPanel uip = star.GetComponent<UIPanel>();
        // The effect panel is pinned to render queue 4000 so the falling stars draw over the
        // reward model at 3450.
        uip.renderQueue = UIPanel.RenderQueue.StartAt;
        uip.startingRenderQueue = 4000;

        star.transform.localPosition = new Vector3(0.0f, 0.0f, -100.0f);
        // Passes one less than the star count, for example 2 for a three-star item, along with the
        // target star sprite and the callback.
        star.StartStar(dest_star, star_level - 1, call, star_sprite);
    }

    public void OnBtnClose()
    {       
        // The parent object is hidden before the state checks, so the window closes even when no
        // sequence receives "NextStep".
        this.gameObject.transform.parent.gameObject.SetActive(false);

        GameState currentState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;
        if (currentState == null)
        {
            return;
        }

        if (currentState.MySequence == null)
        {
            return;
        }
        
        currentState.MySequence.SendMessage("NextStep");
    }
}
