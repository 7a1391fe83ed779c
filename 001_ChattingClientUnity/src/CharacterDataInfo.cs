/*
 * Holds one character's client-side data and fills it from a network CharacterInfo message in
 * PROTOUnmarshall. The unpack copies raw values into fields and into a five-slot equipped-item
 * list. It then rebuilds the derived state in order: socket lists split from packed longs, the
 * unique skill list built from weapon sockets, level-gated unique equipment IDs with the armor
 * prefab name, and set-effect IDs. Level and experience are kept only as strings encrypted through
 * one encryption object shared by all instances, and each access decrypts or encrypts again. A set
 * of seizer energy fields records a real-time stamp and reports energy changes to an optional
 * callback.
 */
using System.Collections.Generic;
using System;
using net.fenreto.dreamc.proto;
using nTypesID;

//-----------------------------------------------------------------------------------------------
// CDataCharacter
//
// CharacterInfo  Data 클래스
//------------------------------------------------------------------------------------------------
[UnityEngine.AddComponentMenu("")]
public class CharacterDataInfo
{
    //[캐릭터 고유 ID]
    private long m_CharacterUID = 0;

    //[캐릭터 인덱스]
    private ushort m_Index = 0;	// e_CharacterIDType가 static_cast<unsigned short>

    //[캐릭터 강화도]
    private nTypesID.s_CharacterEnchant m_Enchant;

    //[캐릭터 강화소모SP]
    private ushort m_ConsumeSP = 0;

    //[캐릭터 스킬강화도]
    private nTypesID.s_SkillEnchant m_Skill;

    //[장착 스킨]
    private uint m_EquipSkin = 0;

    //[유저 고유 ID]
    private long m_UserUID = 0;

    //[캐릭터 레벨]
    private string m_CharLevel = string.Empty; // 캐릭터 레벨
    //[캐릭터 Exp]
    private string m_CharExp = string.Empty;   // 캐릭터 경험치

    //[무기 고유 인덱스]
    private int m_EquipWeaponIndex = 0;
    //[무기 UID]
    private long m_EquipWeaponUid = 0;

    //[방어구 고유 인덱스]
    private int m_EquipArmorIndex = 0;
    //[방어구 UID]
    private long m_EquipArmorUid = 0;

    //[악세서리 고유 인덱스]
    private int m_EquipAccessoriesIndex = 0;
    /// <summary>
    /// PROTOUnmarshall does not write this accessory UID; it puts the accessory UID into
    /// m_EquipItems[3] instead, so this field changes only through EquipAccessoriesUid.
    /// </summary>
    private long m_EquipAccessoriesUid = 0;

	/// <summary>
	/// The helmet index is filled from the message and returned by GetEquipIndex for EQUIP_FOUR;
	/// the helmet UID next to it changes only through its property.
	/// </summary>
	private int m_EquipHelmetIndex = 0;
	private long m_EquipHelmetUid = 0;

    //[유니크 무기 레벨]
    private int m_UniqueWeaponStep = 1;
    //[유니크 무기 강화 	Exp]
    private int m_UniqueWeaponExp = 0;
    //[유니크 무기 UID_1]
    private long m_UniqueWeaponSocket_1 = 0;
    //[유니크 무기 UID_2]
    private long m_UniqueWeaponSocket_2 = 0;
    //[유니크 무기 소켓 정보]
    private List<int> m_UniqueWeaponSoketList = new List<int>();

    //[유니크 방어구 레벨]
    private int m_UniqueArmorStep = 1;
    //[유니크 방어구 강화 Exp]
    private int m_UniqueArmorExp = 0;
    //[유니크 방어구 UID_1]
    private long m_UniqueArmorSocket_1 = 0;
    //[유니크 방어구 UID_2]
    private long m_UniqueArmorSocket_2 = 0;
    //[유니크 방어구 소켓 정보]
    private List<int> m_UniqueArmorSoketList = new List<int>();

    //[유니크 날개 레벨]
    private int m_UniqueWingStep = 1;
    //[유니크 날개 강화 	Exp]
    private int m_UniqueWingExp = 0;
    //[유니크 날개 UID_1]
    private long m_UniqueWingSocket_1 = 0;
    //[유니크 날개 UID_2]
    private long m_UniqueWingSocket_2 = 0;
    //[유니크 날개 소켓 정보]
    private List<int> m_UniqueWingSoketList = new List<int>();

    //[유니크 보호구 레벨]
    private int m_UniqueProtectStep = 1;
    //[유니크 보호구 강화 	Exp]
    private int m_UniqueProtectExp = 0;
    //[유니크 보호구 UID_1]
    private long m_UniqueProtectSocket_1 = 0;
    //[유니크 보호구 UID_2]
    private long m_UniqueProtectSocket_2 = 0;
    //[유니크 보호구 소켓 정보]
    private List<int> m_UniqueProtectSoketList = new List<int>();

    //[유니크 장비 인덱스코드]
    private List<int> m_UniqeEquipIndexList = new List<int>();

    //[장비 세트효과 인덱스코드]
    private List<int> m_EquipItemSetEffectList = new List<int>();

    //[시저 에너지]
    private long m_seizerEnergyChargeTime = 0;
    /// <summary>
    /// Assigning through SeizerEnergy, rather than to this field, is what triggers CheckValueFunc.
    /// </summary>
    private int m_seizerEnergy = 0;
    /// <summary>
    /// Holds a UnityEngine.Time.realtimeSinceStartup reading taken when the charge time is set or
    /// the message is unpacked; nothing in this class subtracts from it.
    /// </summary>
    private double m_seizerEnergyLeftTime = 0;

    //[갑옷 프리팹]
    private string m_ArmorPrefab = string.Empty;

    //[진짜 유니크 스탭]
    private int m_UniqueRealWeaponStep = 0;
    /// <summary>
    /// These effective steps are written by SetUniqueEquipData: 0 while CharLevel is under the
    /// part's threshold, otherwise the stored step or the _MaxStep argument.
    /// </summary>
    private int m_UniqueRealArmorStep = 0;
    private int m_UniqueRealWingStep = 0;
    private int m_UniqueRealProtectStep = 0;


    /// <summary>
    /// Clear goes through the CharLevel and CharExp setters, so both encrypted strings hold an
    /// encrypted "0" before any getter parses them.
    /// </summary>
    public CharacterDataInfo() {
        Clear();
    }

    //암복호화 툴
    static ENG_Encryption m_myEncryption = null;
    /// <summary>
    /// Lazily creates the single ENG_Encryption held in a static field, so every instance encrypts
    /// and decrypts with the same object and key string from the first access on.
    /// </summary>
    private ENG_Encryption MyEncryption
    {
        get
        {
            if(m_myEncryption == null) {
                m_myEncryption = new ENG_Encryption("PLACEHDR");
            }
            return m_myEncryption;
        }
    }

    /// <summary>
    /// Resets to defaults: stored unique steps become 1 and real steps 0. Lists are emptied in
    /// place, so callers holding a list from a getter see it emptied. Equipment UIDs, unique exp,
    /// socket longs, m_EquipItems, m_UniqueSkillList and the energy time stamp keep their values.
    /// </summary>
    private void Clear() {
        m_CharacterUID = 0;
        m_Index = 0;
        m_Enchant.Total = 0;
        m_ConsumeSP = 0;
        m_Skill.Total = 0;
        EquipSkin = 0;
        m_UserUID = 0;
        // Goes through the setter, so the stored string becomes the encrypted text of "0".
        CharLevel = 0;
        CharExp = 0;
        m_EquipWeaponIndex = 0;
        m_EquipArmorIndex = 0;
        m_EquipAccessoriesIndex = 0;
		m_EquipHelmetIndex = 0;

        m_UniqueWeaponSoketList.Clear();
        m_UniqueArmorSoketList.Clear();
        m_UniqueWingSoketList.Clear();
        m_UniqueProtectSoketList.Clear();

        m_UniqeEquipIndexList.Clear();

        m_seizerEnergyChargeTime = 0;
        m_seizerEnergy = 0;
        m_ArmorPrefab = string.Empty;

        // The stored steps restart at 1, while the real steps restart at 0 until
        // SetUniqueEquipData applies the level gate again.
        m_UniqueWeaponStep = 1;
        m_UniqueArmorStep = 1;
        m_UniqueWingStep = 1;
        m_UniqueProtectStep = 1;

        m_UniqueRealWeaponStep = 0;
        m_UniqueRealArmorStep = 0;
        m_UniqueRealWingStep = 0;
        m_UniqueRealProtectStep = 0;

        m_SeizerPartyHeaderPetUID = 0;

        m_EquipItemSetEffectList.Clear();
    }
    //프로토를 캐릭터 정보로 변환해준다.
    public void PROTOUnmarshall(CharacterInfo protoinfo)
    {
        // A null message resets the data through Clear and returns before m_EquipItems or the
        // skill list is touched.
        if ( protoinfo == null ) {
            Clear();
            return;
        }

        this.m_CharacterUID = protoinfo.characterUID;
        // Narrowed to ushort, the type Index uses in the unique ID formulas and skill lookups
        // below.
        this.m_Index = (ushort)protoinfo.index;
        CharLevel = protoinfo.charLevel;
        CharExp = protoinfo.charExp;

        // m_EquipItems is rebuilt as five new ItemInfo objects on each unpack. Slot 0 stays blank,
        // and slots 1 to 4 hold weapon, armor, accessory and helmet, which is the layout
        // GetEquipIndex and GetEquipItemIndex read.
        if( m_EquipItems == null ) {
            m_EquipItems = new List<ItemInfo>();
        }

        m_EquipItems.Clear();

        for ( int i = 0; i < 5; ++i ) {
            ItemInfo info = new ItemInfo();
            m_EquipItems.Add( info );
        }

        // The skill list is created if needed and emptied here; SetSlotUniqueDate refills it below
        // through SetSkill.
        if( m_UniqueSkillList == null ) {
            m_UniqueSkillList = new List<int>();
        }

        m_UniqueSkillList.Clear();

        //기존에 프로토타입이 배열로 읽던중 하나에 에러가 나면 전체가 에러가 나는 처리때문에
        //다 풀어서 씀. 혹시 모를 문제가 생길 대비해 여기서는 예외처리는 하지 않음.
        m_EquipItems[1].ItemUid = protoinfo.equipWeaponUid;    // 촤측정보 무기UID
        m_EquipItems[1].Index = (uint)protoinfo.equipWeaponIndex;  // 촤측정보 무기_ID
        m_EquipItems[1].EnchantPoint = protoinfo.equipWeaponEnchantPoint;  // 촤측정보 무기강화포인트
        // Writing m_RandomOpType[0] and [1] requires each new ItemInfo to start with an array of
        // at least two entries, or these lines throw.
        m_EquipItems[1].m_RandomOpType[0] = protoinfo.equipWeaponOption1;   // 촤측정보 무기옵션1
        m_EquipItems[1].m_RandomOpType[1] = protoinfo.equipWeaponOption2;   // 촤측정보 무기옵션2

        m_EquipItems[2].ItemUid = protoinfo.equipArmorUid;  // 촤측정보 방어구 UID
        m_EquipItems[2].Index = (uint)protoinfo.equipArmorIndex;    // 촤측정보 방어구_ID
        m_EquipItems[2].EnchantPoint = protoinfo.equipArmorEnchantPoint;    // 촤측정보 방어구강화포인트
        m_EquipItems[2].m_RandomOpType[0] = protoinfo.equipArmorOption1 ;   // 촤측정보 방어구_옵션1
        m_EquipItems[2].m_RandomOpType[1] = protoinfo.equipArmorOption2 ;   // 촤측정보 방어구_옵션2

        m_EquipItems[3].ItemUid = protoinfo.equipAccessoriesUid;  // 촤측정보 장신구 UID
        m_EquipItems[3].Index = (uint)protoinfo.equipAccessoriesIndex;    // 촤측정보 장신구_ID
        m_EquipItems[3].EnchantPoint = protoinfo.equipArmorEnchantPoint;    // 촤측정보 장신구강화포인트
        m_EquipItems[3].m_RandomOpType[0] = protoinfo.equipAccessoriesOption1;   // 촤측정보 장신구_옵션1
        m_EquipItems[3].m_RandomOpType[1] = protoinfo.equipAccessoriesOption2;   // 촤측정보 장신구_옵션2

		m_EquipItems[4].ItemUid = protoinfo.equipHelmetUid;  // 촤측정보 투구 UID
		m_EquipItems[4].Index = (uint)protoinfo.equipHelmetIndex;    // 촤측정보 투구_ID
		m_EquipItems[4].EnchantPoint = protoinfo.equipHelmetEnchantPoint;    // 촤측정보 투구강화포인트
		m_EquipItems[4].m_RandomOpType[0] = protoinfo.equipHelmetOption1;   // 촤측정보 투구_옵션1
		m_EquipItems[4].m_RandomOpType[1] = protoinfo.equipHelmetOption2;   // 촤측정보 투구_옵션2

        // The index fields duplicate slots 1 to 4. GetEquipIndex returns EquipHelmetIndex for
        // position four and EquipWeaponIndex as its fallback, so both copies are set from the same
        // message values.
        m_EquipWeaponIndex = protoinfo.equipWeaponIndex;
        m_EquipArmorIndex = protoinfo.equipArmorIndex;
        m_EquipAccessoriesIndex = protoinfo.equipAccessoriesIndex;
		m_EquipHelmetIndex = protoinfo.equipHelmetIndex;

        // These are the raw levels from the message; the character-level gate is applied
        // afterwards in SetUniqueEquipData, which derives the real steps from them.
        m_UniqueWeaponStep = protoinfo.uniqueWeaponLevel;
        m_UniqueWeaponExp = protoinfo.uniqueWeaponExp;

        m_UniqueArmorStep = protoinfo.uniqueArmorLevel;
        m_UniqueArmorExp = protoinfo.uniqueArmorExp;

        // The wing step, exp and sockets are read from the message's cape fields.
        m_UniqueWingStep = protoinfo.uniqueCapeLevel;
        m_UniqueWingExp = protoinfo.uniqueCapeExp;


        m_UniqueProtectStep = protoinfo.uniqueProtectLevel;
        m_UniqueProtectExp = protoinfo.uniqueProtectExp;

        // Each socket long packs four 16-bit socket entries, and two longs per part give eight
        // entries, which SetSlotUniqueDate unpacks.
        m_UniqueWeaponSocket_1 = protoinfo.uniqueWeaponSocket_1;
        m_UniqueWeaponSocket_2 = protoinfo.uniqueWeaponSocket_2;

        m_UniqueArmorSocket_1 = protoinfo.uniqueArmorSocket_1;
        m_UniqueArmorSocket_2 = protoinfo.uniqueArmorSocket_2;

        m_UniqueWingSocket_1 = protoinfo.uniqueCapeSocket_1;
        m_UniqueWingSocket_2 = protoinfo.uniqueCapeSocket_2;

        m_UniqueProtectSocket_1 = protoinfo.uniqueProtectSocket_1;
        m_UniqueProtectSocket_2 = protoinfo.uniqueProtectSocket_2;

        // The charge time is written to the field directly, which skips the property's time stamp,
        // so the stamp is taken explicitly two lines below.
        m_seizerEnergyChargeTime = protoinfo.seizerEnergyChargeTime;
        m_seizerEnergy = protoinfo.seizerEnergy;
        m_SeizerPartyHeaderPetUID = protoinfo.seizerPartyHeaderPetUID;

        SeizerEnergyLeftTime = UnityEngine.Time.realtimeSinceStartup;
        // Reassigning through the property fires CheckValueFunc with the unpacked value. The three
        // calls that follow must come after all copies above: sockets and skills come from the
        // socket longs, unique IDs from CharLevel, Index and the steps, and set effects from
        // m_EquipItems.
        SeizerEnergy = m_seizerEnergy;

        //유니크 아이템들에 소켓 업데이트
        SetSlotUniqueDate();

        //유니크 장비 정보 셋팅
        SetUniqueEquipData();

        //장비세트 아이템 정보 셋팅
        SetEquipItemSet();
    }

    //장착아이템의 세트효과 셋팅
    public void SetEquipItemSet()
    {
        // Rewrites m_EquipItemSetEffectList by ref from the current m_EquipItems, so it must run
        // again whenever the equipped items change.
        EquipItemInfoTable.SetSetItemEffect(ref m_EquipItemSetEffectList,  m_EquipItems);
    }

    //유니크 아이템 정보 셋팅
    public void SetUniqueEquipData()
    {
        // Rebuilds the list in a fixed order, weapon, armor, wing, protect, at indices 0 to 3,
        // which GetUniqueID relies on.
        m_UniqeEquipIndexList.Clear();

        ItemProperty UniqueProperty = null;

        // EquipID is not reset between parts. When a table lookup returns null, the entry repeats
        // the value from the part before, or 0 for the weapon.
        int EquipID = 0;

        //무기
        if(CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL))
        {
            m_UniqueRealWeaponStep = 0;
            // Below the weapon threshold the ID is built from the character index with step 0, so
            // the step term adds nothing; for Index 3 that gives 300000 + 10300 = 310300.
            EquipID = (Index * 100000) + 10300 + (m_UniqueRealWeaponStep * 10);
        }
        else
        {
            // At or above the threshold, the real step is the stored step and the ID comes from
            // ItemTable by step, type and character index.
            m_UniqueRealWeaponStep = m_UniqueWeaponStep;

            UniqueProperty = ItemTable.GetProperty(m_UniqueWeaponStep, e_ItemType.ITEMTYPE_UNIQUE_WEAPON, Index);

            if(UniqueProperty != null)
            {
                EquipID = UniqueProperty.ID;
            }
        }

        m_UniqeEquipIndexList.Add(EquipID);

        //방어구
        if (CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ARMOR_LEVEL))
        {
            m_UniqueRealArmorStep = 0;
            // Same formula with base 10400; for Index 3 the armor ID is 310400.
            EquipID = (Index * 100000) + 10400 + (m_UniqueRealArmorStep * 10);
        }
        else
        {
            m_UniqueRealArmorStep = m_UniqueArmorStep;

            UniqueProperty = ItemTable.GetProperty(m_UniqueRealArmorStep, e_ItemType.ITEMTYPE_UNIQUE_ARMOR, Index);

            if(UniqueProperty != null)
            {
                EquipID = UniqueProperty.ID;
            }
        }

        // The armor ID just added is then passed to SetArmorPrefab, so ArmorPrefab follows the
        // armor entry, including the below-level formula ID.
        m_UniqeEquipIndexList.Add(EquipID);

        //갑옷 프리팹만들기
        SetArmorPrefab(EquipID);

        //날개
        if (CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WING_LEVEL))
        {
            m_UniqueRealWingStep = 0;
            // Below their thresholds, wing and protect store 0 rather than a formula ID.
            EquipID = 0;
        }
        else
        {
            m_UniqueRealWingStep = m_UniqueWingStep;

            UniqueProperty = ItemTable.GetProperty(m_UniqueRealWingStep, e_ItemType.ITEMTYPE_UNIQUE_WING, Index);

            if(UniqueProperty != null)
            {
                EquipID = UniqueProperty.ID;
            }
        }

        m_UniqeEquipIndexList.Add(EquipID);

        //보호구
        if (CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_PROTECT_LEVEL))
        {
            m_UniqueRealProtectStep = 0;
            EquipID = 0;
        }
        else
        {
            m_UniqueRealProtectStep = m_UniqueProtectStep;

            // The protect lookup passes 0 instead of Index, so its ID does not depend on the
            // character.
            UniqueProperty = ItemTable.GetProperty(m_UniqueRealProtectStep, e_ItemType.ITEMTYPE_UNIQUE_PROTECT, 0);

            if(UniqueProperty != null)
            {
                EquipID =UniqueProperty.ID;
            }
        }

        m_UniqeEquipIndexList.Add(EquipID);
    }

    //유니크 아이템 정보 셋팅
    public void SetUniqueEquipData(int _MaxStep)
    {
        // Works like the parameterless overload, but every part at or above its threshold uses
        // _MaxStep in place of the stored step. It overwrites the real steps, the ID list and
        // ArmorPrefab but leaves the stored steps alone, so GetUniqueRealStep and GetUniqueID
        // report _MaxStep values until the parameterless overload runs again.
        m_UniqeEquipIndexList.Clear();

        ItemProperty UniqueProperty = null;

        int EquipID = 0;

        //무기
        if(CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL))
        {
            m_UniqueRealWeaponStep = 0;
            EquipID = (Index * 100000) + 10300 + (m_UniqueRealWeaponStep * 10);
        }
        else
        {
            // _MaxStep is used as given, with no check against the stored step.
            m_UniqueRealWeaponStep = _MaxStep;

            UniqueProperty = ItemTable.GetProperty(m_UniqueRealWeaponStep, e_ItemType.ITEMTYPE_UNIQUE_WEAPON, Index);

            if(UniqueProperty != null)
            {
                EquipID = UniqueProperty.ID;
            }
        }

        m_UniqeEquipIndexList.Add(EquipID);

        //방어구
        if (CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_ARMOR_LEVEL))
        {
            m_UniqueRealArmorStep = 0;
            EquipID = (Index * 100000) + 10400 + (m_UniqueRealArmorStep * 10);
        }
        else
        {
            m_UniqueRealArmorStep = _MaxStep;

            UniqueProperty = ItemTable.GetProperty(m_UniqueRealArmorStep, e_ItemType.ITEMTYPE_UNIQUE_ARMOR, Index);

            if(UniqueProperty != null)
            {
                EquipID = UniqueProperty.ID;
            }
        }

        m_UniqeEquipIndexList.Add(EquipID);

        //갑옷 프리팹만들기
        SetArmorPrefab(EquipID);

        //날개
        if (CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WING_LEVEL))
        {
            m_UniqueRealWingStep = 0;
            EquipID = 0;
        }
        else
        {
            m_UniqueRealWingStep = _MaxStep;

            UniqueProperty = ItemTable.GetProperty(m_UniqueRealWingStep, e_ItemType.ITEMTYPE_UNIQUE_WING, Index);

            if(UniqueProperty != null)
            {
                EquipID = UniqueProperty.ID;
            }
        }

        m_UniqeEquipIndexList.Add(EquipID);

        //보호구
        if (CharLevel < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_PROTECT_LEVEL))
        {
            m_UniqueRealProtectStep = 0;
            EquipID = 0;
        }
        else
        {
            m_UniqueRealProtectStep = _MaxStep;

            UniqueProperty = ItemTable.GetProperty(m_UniqueRealProtectStep, e_ItemType.ITEMTYPE_UNIQUE_PROTECT, 0);

            if(UniqueProperty != null)
            {
                EquipID =UniqueProperty.ID;
            }
        }

        m_UniqeEquipIndexList.Add(EquipID);
    }

    public void SetArmorPrefab(int id)
    {
        // Looks up the ID in ItemTable; when no row exists, the previous prefab name stays in
        // place.
        ItemProperty tableData = Table<ItemTable, ItemProperty>.GetProperty(id);
        if (tableData == null)
		{
			return;
		}

        m_ArmorPrefab = tableData.assetname;
    }

    //설정된 소캣으로 스킬 리스트를 갱신해준다.
    //스킬은 등급에 상관없이 강화만 되면 된다.
    public void SetSkill()
    {
        // Uses m_UniqueSkillList directly, so the list must already exist, created by
        // PROTOUnmarshall or the UniqueSkillList getter, before SetSlotUniqueDate calls this.
        m_UniqueSkillList.Clear();


        // Seven skill slots, n = 0 to 6. Dividing by 100 drops the last two digits of the ID from
        // GameUtil.GetSkillID to give a base ID; for example, 12301 gives base 123.
        for(int n = 0; n < 7; ++n)
        {
            int skillid = GameUtil.GetSkillID(Index, n, 0)/100;

            int skilllevel = 0;

            // Only weapon sockets count. Each socketed material whose Skill_Id / 100 equals the
            // base adds its Star; materials with Star 1 and 2 give level 3.
            foreach(int socketIndex in m_UniqueWeaponSoketList)
            {
                // Socket entries with no UniqueMaterialTable row are skipped.
                UniqueMaterialProperty Property = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(socketIndex ) ;
                if(Property == null)
                    continue;

                int materialSkillID = Property.Skill_Id / 100;

                if(materialSkillID == skillid)
                {
                    skilllevel += Property.Star;
                }
            }


            // The final ID is base × 100 + level + 1, so base 123 with level 3 gives 12304, and a
            // slot with no matching material gives 12301.
            int RightSkillid = skillid * 100  + (skilllevel + 1);

            SkillProperty pro = SkillTable.GetProperty(RightSkillid);
            // IDs missing from SkillTable are left out, so the list can hold fewer than seven
            // skills.
            if(pro == null)
                continue;

            m_UniqueSkillList.Add(RightSkillid);
        }
    }

    //소켓 데이터 셋팅
    public void SetSlotUniqueDate()
    {
        // Splits each socket long into four 16-bit entries, so every part's list ends with eight
        // entries: four from _1, then four from _2.
        m_UniqueWeaponSoketList.Clear();
        m_UniqueArmorSoketList.Clear();
        m_UniqueWingSoketList.Clear();
        m_UniqueProtectSoketList.Clear();

        int SlotSize = 2;	//각 장비당 소켓은 2개가 들어간다
        int SlotCount = 4;	//소켓은 최대 4칸생성

        //무기
        byte [] equipUIDArray = System.BitConverter.GetBytes(m_UniqueWeaponSocket_1);
        // The 4-byte buffer is shared by all loops. Only its first two bytes are written, so the
        // upper two bytes stay zero and ToInt32 yields 0 to 65535.
        byte [] tempArray = new byte[4];
        int iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            // Takes two bytes at iOffset. GetBytes and ToInt32 both use the machine's byte order,
            // so on little-endian machines 0x0004000300020001 unpacks to 1, 2, 3, 4.
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueWeaponSoketList.Add(Data);
        }
        // The second long's entries are appended after the first's, at list indices 4 to 7.
        equipUIDArray = System.BitConverter.GetBytes(m_UniqueWeaponSocket_2);
        iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueWeaponSoketList.Add(Data);
        }


        equipUIDArray = System.BitConverter.GetBytes(m_UniqueArmorSocket_1);
        iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueArmorSoketList.Add(Data);
        }
        equipUIDArray = System.BitConverter.GetBytes(m_UniqueArmorSocket_2);
        iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueArmorSoketList.Add(Data);
        }


        equipUIDArray = System.BitConverter.GetBytes(m_UniqueWingSocket_1);
        iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueWingSoketList.Add(Data);
        }
        equipUIDArray = System.BitConverter.GetBytes(m_UniqueWingSocket_2);
        iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueWingSoketList.Add(Data);
        }


        equipUIDArray = System.BitConverter.GetBytes(m_UniqueProtectSocket_1);
        iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueProtectSoketList.Add(Data);
        }
        equipUIDArray = System.BitConverter.GetBytes(m_UniqueProtectSocket_2);
        iOffset = 0;
        for(int i = 0; i < SlotCount; ++i ) {
            System.Buffer.BlockCopy(equipUIDArray, iOffset, tempArray, 0 , SlotSize );
            int Data = System.BitConverter.ToInt32( tempArray, 0 );
            iOffset += SlotSize;
            UniqueProtectSoketList.Add(Data);
        }

        // Runs last because it reads the weapon socket list just filled.
        SetSkill();
    }
    //착용중인 장비ID
    List<ItemInfo> m_EquipItems = null;
    /// <summary>
    /// The getter creates five blank ItemInfo objects when the list is null. The setter accepts any
    /// list, but GetEquipIndex and GetEquipItemIndex read slots 1 to 4, so a replacement needs at
    /// least five entries.
    /// </summary>
    public List<ItemInfo> EquipItems
    {
        get {
            if( m_EquipItems == null ) {
                m_EquipItems = new List<ItemInfo>();

                for ( int i = 0; i < 5; ++i ) {
                    ItemInfo info = new ItemInfo();
                    m_EquipItems.Add( info );
                }
            }
            return m_EquipItems;
        }
        set { m_EquipItems = value; }
    }
    //유니크 장비에 의한 전용 스킬 리스트
    //m_Skill과 상관없이 유니크장비 특성으로 셋팅된다
    List<int> m_UniqueSkillList = null;
    /// <summary>
    /// The getter creates an empty list on first use, which also makes the field safe for SetSkill
    /// to use.
    /// </summary>
    public List<int> UniqueSkillList
    {
        get
        {
            if (m_UniqueSkillList == null)
            {
                m_UniqueSkillList = new List<int>();
            }

            return m_UniqueSkillList;
        }
        set { m_UniqueSkillList = value; }
    }




    //[캐릭터 고유 ID]
    public long CharacterUID
    {
        get { return m_CharacterUID; }
        set { m_CharacterUID = value; }
    }

    //[캐릭터 인덱스]
    public ushort Index
    {
        get { return m_Index; }
        set { m_Index = value; }
    }

    //[캐릭터 강화도]
    public s_CharacterEnchant Enchant
    {
        get { return m_Enchant; }
        set { m_Enchant = value; }
    }

    //[캐릭터 강화소모SP]
    public ushort ConsumeSP
    {
        get { return m_ConsumeSP; }
        set { m_ConsumeSP = value; }
    }

    //[캐릭터 스킬강화도]
    public nTypesID.s_SkillEnchant Skill
    {
        get { return m_Skill; }
        set { m_Skill = value; }
    }

    //[장착 스킨]
    public uint EquipSkin
    {
        get { return m_EquipSkin; }
        set { m_EquipSkin = value; }
    }

    //[유저 고유 ID]
    public long UserUID
    {
        get { return m_UserUID; }
        set { m_UserUID = value; }
    }

    //[캐릭터 레벨]
    //암호화 된거 복호화 해서 읽기
    public int CharLevel
    {
        // Each read decrypts the stored string and parses it with int.Parse, which throws
        // FormatException if the decrypted text is not an integer. Each write stores the encrypted
        // text of value.ToString(). SetUniqueEquipData reads this up to four times per call.
        get {
            return int.Parse(MyEncryption.Decrypt(m_CharLevel));
        }
        set {
            m_CharLevel = MyEncryption.Encrypt(value.ToString());
        }
    }

    //[캐릭터 Exp]
    //암호화 된거 복호화 해서 읽기
    public int CharExp
    {
        // Same decrypt-and-parse on read and encrypt-on-write scheme as CharLevel.
        get {
            return int.Parse(MyEncryption.Decrypt(m_CharExp));
        }
        set {
            m_CharExp = MyEncryption.Encrypt(value.ToString());
        }
    }


    //[무기 고유 인덱스]
    public int EquipWeaponIndex
    {
        get { return m_EquipWeaponIndex; }
        set { m_EquipWeaponIndex = value; }
    }

    //[무기 UID]
    public long EquipWeaponUid
    {
        get { return m_EquipWeaponUid; }
        set { m_EquipWeaponUid = value; }
    }


    //[방어구 고유 인덱스]
    public int EquipArmorIndex
    {
        get { return m_EquipArmorIndex; }
        set { m_EquipArmorIndex = value; }
    }

    //[방어구 UID]
    public long EquipArmorUid
    {
        get { return m_EquipArmorUid; }
        set { m_EquipArmorUid = value; }
    }


    //[악세서리 고유 인덱스]
    public int EquipAccessoriesIndex
    {
        get { return m_EquipAccessoriesIndex; }
        set { m_EquipAccessoriesIndex = value; }
    }

    //[악세 UID]
    public long EquipAccessoriesUid
    {
        get { return m_EquipAccessoriesUid; }
        set { m_EquipAccessoriesUid = value; }
    }

	//[투구 추가, 2014/11/26]
	public int EquipHelmetIndex
	{
		get { return m_EquipHelmetIndex; }
		set { m_EquipHelmetIndex = value; }
	}

	public long EquipHelmetUid
	{
		get { return m_EquipHelmetUid; }
		set { m_EquipHelmetUid = value; }
	}

    /// <summary>
    /// 장착 장비 인덱스 1~4 :: Pos를 Int형으로 전송
    /// </summary>
    public int GetEquipIndex(int pos)
    {
        // Casts the int straight to the enum; any value matching none of the checked members falls
        // through to EquipWeaponIndex.
        return GetEquipIndex((ItemInfo.e_ItemEquipPos)pos);
    }
    /// <summary>
    /// 장착 장비 인덱스 1~4 :: Pos를 e_ItemEquipPos Type 으로 전송
    /// </summary>
    public int GetEquipIndex( ItemInfo.e_ItemEquipPos pos )
    {
        // EQUIP_NONE and an empty list give 0. Positions one to three read Index from
        // m_EquipItems[1] to [3]; position four reads the helmet index field instead of slot 4.
        if ( pos == ItemInfo.e_ItemEquipPos.EQUIP_NONE ) {
            return 0;
        }

        if ( EquipItems == null || EquipItems.Count <= 0 ) {
            return 0;
        }

        if ( pos == ItemInfo.e_ItemEquipPos.EQUIP_ONE ) {
            return (int)EquipItems[1].Index;
        } else if ( pos == ItemInfo.e_ItemEquipPos.EQUIP_TWO ) {
            return (int)EquipItems[2].Index;
        } else if ( pos == ItemInfo.e_ItemEquipPos.EQUIP_THREE ) {
            return (int)EquipItems[3].Index;
        } else if ( pos == ItemInfo.e_ItemEquipPos.EQUIP_FOUR ) {
            return EquipHelmetIndex;
        }

        return EquipWeaponIndex;
    }
    /// <summary>
    /// 장비타입별 장착된 장비 인덱스 반환
    /// </summary>
	public int GetEquipItemIndex( e_ItemType type )
	{
        // Reads the Index of slots 1 to 4 set by the last unpack; any other item type returns 0.
        int equipIndex = 0;

        switch(type)
        {
            case e_ItemType.ITEMTYPE_WEAPON:
                {
                    equipIndex = (int)EquipItems[1].Index;
                    break;
                }
            case e_ItemType.ITEMTYPE_ARMOR:
                {
                    equipIndex = (int)EquipItems[2].Index;
                    break;
                }
            case e_ItemType.ITEMTYPE_ACCESSORY:
                {
                    equipIndex = (int)EquipItems[3].Index;
                    break;
                }
            case e_ItemType.ITEMTYPE_HELMET:
                {
                    equipIndex = (int)EquipItems[4].Index;
                    break;
                }
        }

        return equipIndex;
    }


    //------------------------------------------------------
    //
    //  유니크 장비 관련 인터페이스
    //
    //------------------------------------------------------
    //진짜 레벨 얻기
    //레벨보다 낮으면 0스탭짜리 유니크
    public int GetUniqueRealStep(e_ItemType type)
    {
        // Returns the level-gated step computed by SetUniqueEquipData; it is 0 before that runs,
        // below the threshold, or for any other item type.
        if(type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            return m_UniqueRealWeaponStep;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
        {
            return m_UniqueRealArmorStep;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_WING)
        {
            return m_UniqueRealWingStep;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
        {
            return m_UniqueRealProtectStep;
        }

        return 0;
    }

    //프로토타입 그대로의 레벨 저장용
    public void SetUniqueStep( e_ItemType type, int Level)
    {
        // Changes only the stored step; real steps and unique IDs stay as they are until
        // SetUniqueEquipData runs again.
        if(type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            m_UniqueWeaponStep = Level;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR )
        {
            m_UniqueArmorStep = Level;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_WING )
        {
            m_UniqueWingStep = Level;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT )
        {
            m_UniqueProtectStep = Level;
        }
    }

    public int GetUniqueExp(e_ItemType type)
    {
        // Returns 0 for any type that is not one of the four unique parts.
        if(type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            return UniqueWeaponExp;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
        {
            return UniqueArmorExp;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_WING)
        {
            return m_UniqueWingExp;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
        {
            return UniqueProtectExp;
        }
        return 0;
    }

    public void SetUniqueExp(e_ItemType type, int exp)
    {
        if(type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            m_UniqueWeaponExp = exp;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
        {
            m_UniqueArmorExp = exp;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_WING)
        {
            m_UniqueWingExp = exp;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
        {
            m_UniqueProtectExp = exp;
        }
    }

    /// <summary>
    /// Returns the live list, not a copy, and falls back to the weapon list for other types.
    /// </summary>
    public List<int> GetUniqueSoketList(e_ItemType type)
    {
        if(type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            return UniqueWeaponSoketList;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
        {
            return UniqueArmorSoketList;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_WING)
        {
            return m_UniqueWingSoketList;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
        {
            return UniqueProtectSoketList;
        }

        return UniqueWeaponSoketList;
    }

    public int GetUniqueID(e_ItemType type)
    {
        // Indexes 0 to 3 follow the order SetUniqueEquipData writes. After Clear the list is empty
        // until that method runs, and indexing then throws ArgumentOutOfRangeException. Other
        // types read the weapon entry.
        if(type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            return m_UniqeEquipIndexList[0];
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
        {
            return m_UniqeEquipIndexList[1];
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_WING)
        {
            return m_UniqeEquipIndexList[2];
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
        {
            return m_UniqeEquipIndexList[3];
        }

        return m_UniqeEquipIndexList[0];

    }

    public void SetSocket(e_ItemType type, long socket_1, long socket_2)
    {
        // Stores only the packed longs; the socket lists and skills change only when
        // SetSlotUniqueDate runs.
        if(type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
        {
            m_UniqueWeaponSocket_1 = socket_1;
            m_UniqueWeaponSocket_2 = socket_2;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
        {
            m_UniqueArmorSocket_1 = socket_1;
            m_UniqueArmorSocket_2 = socket_2;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
        {
            m_UniqueProtectSocket_1 = socket_1;
            m_UniqueProtectSocket_2 = socket_2;
        }
        else if(type == e_ItemType.ITEMTYPE_UNIQUE_WING)
        {
            m_UniqueWingSocket_1 = socket_1;
            m_UniqueWingSocket_2 = socket_2;
        }
    }

    //보유한 룬 가루
    public int HaveRune(int _ItemID)
    {
        // An unknown material ID gives 0. Otherwise this returns the ID of the first
        // armor-socketed material with the same Abillity_Type, which may differ from _ItemID, or 0
        // if none matches.
        UniqueMaterialProperty thisItem = UniqueMaterialTable.GetProperty(_ItemID);

        if(thisItem == null)
        {
            return 0;
        }

        foreach(int socketIndex in m_UniqueArmorSoketList)
        {
            UniqueMaterialProperty Property = Table<UniqueMaterialTable, UniqueMaterialProperty >.GetProperty(socketIndex ) ;
            if(Property == null)
                continue;

            if(Property.Abillity_Type == thisItem.Abillity_Type)
            {
                return Property.ID;
            }
        }

        return 0;
    }

    /// <summary>
    /// Counts armor socket entries that have a material row and returns the count, 0 to 8 after
    /// SetSlotUniqueDate, rather than a flag.
    /// </summary>
    public int IsEmptyRuneSlot()
    {
        int UsedCount = 0;

        foreach(int socketIndex in m_UniqueArmorSoketList)
        {
            UniqueMaterialProperty Property = Table<UniqueMaterialTable, UniqueMaterialProperty >.GetProperty(socketIndex ) ;
            if(Property == null)
                continue;

            UsedCount ++;
        }

        return UsedCount;
    }
    //[유니크 무기 레벨]
    public int UniqueWeaponLevel
    {
        // These level properties map to the stored steps, not the level-gated real steps.
        get { return m_UniqueWeaponStep; }
        set { m_UniqueWeaponStep = value; }
    }
    //[유니크 무기 강화 	Exp]
    public int UniqueWeaponExp
    {
        get { return m_UniqueWeaponExp; }
        set { m_UniqueWeaponExp = value; }
    }
    //[유니크 무기 UID_1]
    public long UniqueWeaponSocket_1
    {
        get { return m_UniqueWeaponSocket_1; }
        set { m_UniqueWeaponSocket_1 = value; }
    }
    //[유니크 무기 UID_2]
    public long UniqueWeaponSocket_2
    {
        get { return m_UniqueWeaponSocket_2; }
        set { m_UniqueWeaponSocket_2 = value; }
    }

    //[유니크 방어구 레벨]
    public int UniqueArmorLevel
    {
        get { return m_UniqueArmorStep; }
        set { m_UniqueArmorStep = value; }
    }
    //[유니크 방어구 강화 Exp]
    public int UniqueArmorExp
    {
        get { return m_UniqueArmorExp; }
        set { m_UniqueArmorExp = value; }
    }
    //[유니크 방어구 UID_1]
    public long UniqueArmorSocket_1
    {
        get { return m_UniqueArmorSocket_1; }
        set { m_UniqueArmorSocket_1 = value; }
    }
    //[유니크 방어구 UID_2]
    public long UniqueArmorSocket_2
    {
        get { return m_UniqueArmorSocket_2; }
        set { m_UniqueArmorSocket_2 = value; }
    }

    //[유니크 날개 레벨]
    public int UniqueWingLevel
    {
        get { return m_UniqueWingStep; }
        set { m_UniqueWingStep = value; }
    }
    //[유니크 날개 강화 	Exp]
    public int UniqueWingExp
    {
        get { return m_UniqueWingExp; }
        set { m_UniqueWingExp = value; }
    }
    //[유니크 날개 UID_1]
    public long UniqueWingSocket_1
    {
        get { return m_UniqueWingSocket_1; }
        set { m_UniqueWingSocket_1 = value; }
    }
    //[유니크 날개 UID_2]
    public long UniqueWingSocket_2
    {
        get { return m_UniqueWingSocket_2; }
        set { m_UniqueWingSocket_2 = value; }
    }

    //[유니크 보호구 레벨]
    public int UniqueProtectLevel
    {
        get { return m_UniqueProtectStep; }
        set { m_UniqueProtectStep = value; }
    }
    //[유니크 보호구 강화 	Exp]
    public int UniqueProtectExp
    {
        get { return m_UniqueProtectExp; }
        set { m_UniqueProtectExp = value; }
    }
    //[유니크 보호구 UID_1]
    public long UniqueProtectSocket_1
    {
        get { return m_UniqueProtectSocket_1; }
        set { m_UniqueProtectSocket_1 = value; }
    }
    //[유니크 보호구 UID_2]
    public long UniqueProtectSocket_2
    {
        get { return m_UniqueProtectSocket_2; }
        set { m_UniqueProtectSocket_2 = value; }
    }

    //[유니크 무기 소켓 정보] - 소켓되어 있는 아이템 인덱스 리스트
    public List<int> UniqueWeaponSoketList
    {
        // The list setters replace the instance, and SetSlotUniqueDate then clears and fills
        // whatever instance is current.
        get { return m_UniqueWeaponSoketList; }
        set { m_UniqueWeaponSoketList = value; }
    }

    //[유니크 방어구 소켓 정보] - 소켓되어 있는 아이템 인덱스 리스트
    public List<int> UniqueArmorSoketList
    {
        get { return m_UniqueArmorSoketList; }
        set { m_UniqueArmorSoketList = value; }
    }

    //[유니크 날개 소켓 정보] - 소켓되어 있는 아이템 인덱스 리스트
    public List<int> UniqueWingSoketList
    {
        get { return m_UniqueWingSoketList; }
        set { m_UniqueWingSoketList = value; }
    }

    //[유니크 보호구 소켓 정보] - 소켓되어 있는 아이템 인덱스 리스트
    public List<int> UniqueProtectSoketList
    {
        get { return m_UniqueProtectSoketList; }
        set { m_UniqueProtectSoketList = value; }
    }

    //[유니크 장비 인덱스코드]
    //인게임에서 사용하는 유니크 장비 인덱스는 이것을 기준으로 한다.
    public List<int> UniqeEquipIndexList
    {
        // Filled only by SetUniqueEquipData; GetUniqueID reads it by position.
        get { return m_UniqeEquipIndexList; }
        set { m_UniqeEquipIndexList = value; }
    }

    //------------------------------------------------------
    //
    //  시저(낚시) 관련 변수 및 인터페이스
    //
    //------------------------------------------------------
    public long SeizerEnergyChargeTime
    {
        // Setting the charge time also stamps SeizerEnergyLeftTime with the current
        // UnityEngine.Time.realtimeSinceStartup.
        set {
            m_seizerEnergyChargeTime = value;
            SeizerEnergyLeftTime = UnityEngine.Time.realtimeSinceStartup;
        }
        get {
            return m_seizerEnergyChargeTime;
        }
    }
    public int SeizerEnergy
    {
        // Every assignment calls CheckValueFunc synchronously with the new value, even when it
        // equals the old one; with no callback assigned, nothing is called.
        set {
            m_seizerEnergy = value;
            if(CheckValueFunc != null)
            {
                CheckValueFunc(value);
            }
        }
        get {
            return m_seizerEnergy;
        }
    }

    public double SeizerEnergyLeftTime
    {
        get { return m_seizerEnergyLeftTime; }
        set { m_seizerEnergyLeftTime = value; }
    }

    public delegate void CheckValueDelegate(int value );
    /// <summary>
    /// A public delegate field: assigning with = replaces any earlier handler, while += adds one.
    /// </summary>
    public CheckValueDelegate CheckValueFunc;

    /// <summary>
    /// SetArmorPrefab writes this from the armor unique ID's table row.
    /// </summary>
    public string ArmorPrefab {
        get { return m_ArmorPrefab; }
        set { m_ArmorPrefab = value; }
    }

    //진짜 유니크 레벨 얻기
    //캐릭터 레벨이 낮으면 스탭이 0인 유니크 장비
    public int UniqueRealWeaponLv
    {
        // The Lv setters write a real step directly, and the next SetUniqueEquipData call
        // overwrites it.
        get { return m_UniqueRealWeaponStep; }
        set { m_UniqueRealWeaponStep = value; }
    }
    //진짜 유니크 레벨 얻기
    //캐릭터 레벨이 낮으면 스탭이 0인 유니크 장비
    public int UniqueRealArmorLv
    {
        get { return m_UniqueRealArmorStep; }
        set { m_UniqueRealArmorStep = value; }
    }
    //진짜 유니크 레벨 얻기
    //캐릭터 레벨이 낮으면 스탭이 0인 유니크 장비
    public int UniqueRealWingLv
    {
        get { return m_UniqueRealWingStep; }
        set { m_UniqueRealWingStep = value; }
    }
    //진짜 유니크 레벨 얻기
    //캐릭터 레벨이 낮으면 스탭이 0인 유니크 장비
    public int UniqueRealProtectLv
    {
        get { return m_UniqueRealProtectStep; }
        set { m_UniqueRealProtectStep = value; }
    }

    //[세트 아이템 인덱스코드]
    //인게임에서 사용하는 세트 아이템 인덱스는 이것을 기준으로 한다.
    public List<int> EquipItemSetEffectList
    {
        // SetEquipItemSet rebuilds it by ref from the equipped items.
        get { return m_EquipItemSetEffectList; }
        set { m_EquipItemSetEffectList = value; }
    }

	/// <summary>
	/// vip 옵션에 의해 레벨업을 하지 못 하고 있는 캐릭터 중에서 우리하고 있는
	/// 펫(완두)의 UID.
	/// </summary>
	private long m_SeizerPartyHeaderPetUID = 0;
	/// <summary>
	/// Filled from the message in PROTOUnmarshall and set back to 0 by Clear.
	/// </summary>
	public long SeizerPartyHeaderPetUID {
		get { return m_SeizerPartyHeaderPetUID; }
		set { m_SeizerPartyHeaderPetUID = value; }
	}
};
