/*
 * Shows another player's character: level, name, equipment, total stats and skills in the UI, plus
 * a 3D model placed in front of the view camera. On activation it reads the cached buddy home user
 * info packet, fills UICharInfo and spawns the character; deactivation destroys that model. Icon
 * clicks open item or skill tooltips.
 */
using UnityEngine;

public class FriendCharSequence : GameSeqence
{
    /// <summary>
    /// Serializable so its label and icon references can be assigned in the Unity inspector.
    /// </summary>
    [System.Serializable]
    public class UICharInfo
    {
        const int MAXSKILL = 3;
        /// <summary>
        /// Stat order matches the label arrays: HP at 0, ATT at 1, DEF at 2, with MAX as the count.
        /// </summary>
        enum Stat
        {
            HP,
            ATT,
            DEF,
            MAX,
        }

        public UILabel m_LabelLevel;
        public UILabel m_LabelName;

        public UIInvenIcon[] m_EquipIcon = new UIInvenIcon[4];

        public UILabel m_LabelPassive;
        public UILabel[] m_LabelStatName = new UILabel[3];
        public UILabel[] m_LabelStatPoint = new UILabel[3];

        public UIInvenSkill[] m_Skill = new UIInvenSkill[MAXSKILL];

        System.Collections.Generic.List<EquipItemInfoProperty> m_equipList = new System.Collections.Generic.List<EquipItemInfoProperty>();

        public void SetUI(CharacterDataInfo info)
        {
            // Base stats for this character index and level, added to the equipment totals below.
            LevelStatusProperty CharStatList = LevelStatusTable.GetLevelProperty(info.Index, info.CharLevel);
            

            m_LabelLevel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, info.CharLevel);


            CreateCharacterInfoProperty CreatedCharInfoProperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty((int)info.Index);

            m_LabelName.text = CreatedCharInfoProperty.Name;

            m_equipList.Clear();

            // The equipment icon index is the slot minus EQUIP_ONE, so the first slot maps to icon 0.
            for (int i = (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE; i < (int)ItemInfo.e_ItemEquipPos.EQUIP_END; ++i)
            {
                EquipItemInfoProperty property = EquipItemInfoTable.GetProperty(info.GetEquipIndex(i));

                // Empty slots keep their slot position but get item index 0; filled slots are
                // collected for the stat sum.
                if (property == null)
                {
                    m_EquipIcon[i - (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE].itemSlot = (ItemInfo.e_ItemEquipPos)i;
                    m_EquipIcon[i - (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE].Itemindex = 0;
                    continue;
                }

                m_EquipIcon[i - (int)ItemInfo.e_ItemEquipPos.EQUIP_ONE].Itemindex = property.ID;

                m_equipList.Add(property);
            }

            // Each equipped item is wrapped in a fresh ItemInfo holding only its ID, and its HP,
            // attack and defence are truncated to whole numbers before being summed.
            float[] visibleStatusPoints = new float[(int)Stat.MAX];
            for (int j = 0; j < m_equipList.Count; ++j)
            {
                ItemInfo itemInfo = new ItemInfo();
                itemInfo.Clear();
                itemInfo.Index = (uint)m_equipList[j].ID;

                visibleStatusPoints[(int)Stat.HP] += (int)EquipItemInfoTable.GetItemStat(itemInfo, ItemAttribute_Type.HP_Point);
                visibleStatusPoints[(int)Stat.ATT] += (int)EquipItemInfoTable.GetItemStat(itemInfo, ItemAttribute_Type.Attack);
                visibleStatusPoints[(int)Stat.DEF] += (int)EquipItemInfoTable.GetItemStat(itemInfo, ItemAttribute_Type.Defend);
            }

            visibleStatusPoints[(int)Stat.HP] += (float)CharStatList.HP;
            visibleStatusPoints[(int)Stat.ATT] += (float)CharStatList.Attack;
            visibleStatusPoints[(int)Stat.DEF] += (float)CharStatList.Defence;

            for(int k = 0; k < (int)Stat.MAX; ++k)
            {
                // Formatted with thousands separators and no decimals, e.g. 12345.6 shows as
                // 12,346.
                m_LabelStatPoint[k].text = string.Format("{0:#,0}", visibleStatusPoints[k]);
            }


            // SKILL
            int idx = 0;
            // Skills are looked up by running index at level 1; the first missing one gets an
            // empty slot and ends SetUI, so later slots keep their earlier contents.
            for (int j = 0; j < MAXSKILL; ++j)
            {
                SkillProperty property = SkillTable.GetSkillPerperty(info.Index, idx, 1);

                if (property == null)
                {
                    m_Skill[j].SetUI(0, UIInvenSkill.SKILL_TYPE.CHARACTER);
                    return;
                }

                m_Skill[j].SetUI(property.ID, UIInvenSkill.SKILL_TYPE.CHARACTER);
                idx++;
            }

        }
    }


    public UICharInfo m_CharInfo;

    public UICamera m_ViewCamera;
    Character m_Character;

    public Color m_TipSkillName;
    public Color m_TipSkillDescription;

    void OnActivateWindow()
    {
        Initialize();
    }

    void OnDeactivateWindow()
    {
        // 캐릭터 오브젝트 
        Destroy(m_Character.gameObject);
    }

    void Initialize()
    {
        PKT_GetBuddyHomeUserInfoResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;

        m_CharInfo.SetUI(packet.CharacterInfo);
        
        m_Character = CreateCharacterObject(packet.CharacterInfo);
    }

    /// <summary>
    /// 선택된 캐릭터 오브젝트 생성해서 보여줌
    /// </summary>
    Character CreateCharacterObject(CharacterDataInfo info)
    {
        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty((int)info.Index);

        Monster mon = new Monster();
        GameUtil.DeepCopy(property, mon);

        mon.Prefab = property.Prefab;

        // The model is placed 1 unit below and 5 units along world z from the camera position, on
        // the NPCPickLayer layer.
        Character character = GameObjGenerator.Instance.generateCharacterForUICamera(info, property, m_ViewCamera.transform.position + new Vector3(0, -1.0f, 5.0f), m_ViewCamera.transform.position, LayerMask.NameToLayer("NPCPickLayer"));
        
        // All child colliders are disabled and a single box collider is built around the character
        // afterwards; every renderer is switched to light probes.
        Collider[] components = character.gameObject.GetComponentsInChildren<Collider>();
        foreach (Collider component in components)
        {
            component.enabled = false;
        }

        Renderer[] renderers = character.gameObject.GetComponentsInChildren<Renderer>();

        foreach (Renderer render in renderers)
        {
            render.useLightProbes = true;
        }

        GameUtil.CreateBoxCollider(character);
        return character;
    }

    void OnClickItemIcon(UIInvenIcon invenicon)
    {
        ToolTipManager.Instance.ShowItemToolTip(invenicon.gameObject, invenicon.property);
    }

    void OnClickSkillIcon(UIInvenSkill invenskill)
    {
        // The tooltip text comes from the skill table by the clicked skill's ID.
        string TipSkillDescription = SkillTable.GetSkillToolTip(invenskill.property.ID);
        ToolTipManager.Instance.ShowTextToolTip(invenskill.gameObject, TipSkillDescription);
    }
}
