/*
 * Shows an info popup for either a pet or a player character. SetModalType resolves the table
 * properties for the chosen subject. It then spawns a clone model under a UI camera, fills the
 * name, star and level header, writes seven stat rows from the clone's values, and fills seven
 * skill slots. The clone model belongs to this panel and is destroyed when the panel closes or is
 * disabled. Skill icons show a text tooltip when clicked.
 */
using UnityEngine;

public class UIPopupCharacterInfo : ModalPanel 
{
    public enum STAT_TYPE
    {
        HP = 0,
        ATK,
        DEF,
        Critical,
        Agility,
        Attack_Speed,
        Move_Speed,
        MAX,
    }

    public UISprite			m_SpriteStar;
    public UILabel			m_LabelStar;
    public GameObject		m_StarObj;
    public UILabel			m_LabelLevel;
    public UILabel			m_LabelName;
    public UIRepositionScript	m_NameReposition;
    public UIViewport			m_viewport;
    Character m_CloneCharacter;
    public Camera			m_CharacterViewCamera;
    public Transform			m_CharacterPos;
    /// <summary>
    /// Holds seven skill slots, matching the fixed count that SetSkill loops over. Missing skills
    /// have their slot hidden.
    /// </summary>
    public UIPetInvenSkill[]	m_Skills = new UIPetInvenSkill[7];
    /// <summary>
    /// Both arrays are indexed by (int)STAT_TYPE. Each stat row has a label plus a reposition
    /// script, which is rerun after the label's text changes.
    /// </summary>
    public UILabel[] m_Stat = new UILabel[(int)STAT_TYPE.MAX];
    public UIRepositionScript[] m_StatRepositions = new UIRepositionScript[(int)STAT_TYPE.MAX];
    bool						m_IsPet;
    /// <summary>
    /// m_property is filled by SetModalType, and CreateCharacter, SetName and SetSkill all read it.
    /// If neither branch there matches, it keeps any value from an earlier call.
    /// </summary>
    CharacterProperty			m_property;
    PetProperty					m_PetProperty;
    PetInfo						m_Pet;
    CharacterDataInfo			m_Character;
    Vector3 CharacterPosVec = new Vector3();
	CharacterRotation mChrRotation;

    // Use this for initialization
    void Start() 
    {
        // The viewport uses the modal UI camera as its source, so the model view lines up with the
        // popup.
        m_viewport.sourceCamera = WindowManager.Instance.ModalUICamera.camera;
        CharacterPosVec = m_CharacterPos.localPosition;
        m_CharacterPos.transform.localPosition = CharacterPosVec;
		// The optional rotation component in the children gets the same modal camera.
		mChrRotation = gameObject.GetComponentInChildren<CharacterRotation>();
		if(mChrRotation != null)
		{
			mChrRotation.m_ViewUICamera = WindowManager.Instance.ModalUICamera;
		}
    }

    public void SetModalType(PetInfo pet, CharacterDataInfo cha, bool IsPet)
    {
        m_Pet = pet;
        m_Character = cha;
        m_IsPet = IsPet;

        // A pet is looked up in both the character table and the pet table by PetIndex. A
        // character is looked up only in the character table, by its Index.
        if (IsPet && pet != null)
        {
            m_property = Table<CharacterTable, CharacterProperty>.GetProperty(pet.PetIndex);
            m_PetProperty = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
        }
        else if (!IsPet && cha != null)
        {
            m_property = Table<CharacterTable, CharacterProperty>.GetProperty((int)cha.Index);
        }

        // Order matters here: SetAblility reads stats from the clone that CreateCharacter creates,
        // and returns early if there is no clone.
        CreateCharacter();

        SetName();
        SetAblility();
        SetSkill();
    }

    private void CreateCharacter()
    {
        // The clone is parented to m_CharacterPos, rendered through m_CharacterViewCamera, and
        // placed on "NPCPickLayer".
        m_CloneCharacter = GameObjGenerator.Instance.
            generateCharacterUICamera(m_Pet, m_Character, m_property, true, m_CharacterViewCamera, m_CharacterPos.transform, LayerMask.NameToLayer("NPCPickLayer"));

        m_CloneCharacter.transform.localPosition = Vector3.zero;

        m_CloneCharacter.transform.localScale = Vector3.one;

        // The direction from the model to the camera has its y set to zero, so LookRotation turns
        // the model only around the vertical axis to face the camera.
        Vector3 posDir = (m_CharacterViewCamera.transform.position - m_CloneCharacter.transform.position).normalized;
        posDir.y = 0.0f;
        
        Quaternion rotPoint = Quaternion.LookRotation(posDir);        
		
		m_CloneCharacter.gameObject.transform.localRotation = rotPoint;
        
        // Adds 35 degrees of yaw after facing the camera, which leaves the model turned slightly
        // to one side.
        m_CloneCharacter.transform.localRotation = Quaternion.Euler(
			m_CloneCharacter.transform.localRotation.eulerAngles.x,
			m_CloneCharacter.transform.localRotation.eulerAngles.y + 35,
			m_CloneCharacter.transform.localRotation.eulerAngles.z
			);

        // The anchor is moved to a per-subject offset taken from the property's Angle_X, Angle_Y
        // and Angle_Z.
        m_CharacterPos.transform.localPosition = new Vector3(m_property.Angle_X, m_property.Angle_Y, m_property.Angle_Z);

        // Hides the clone's "shadow(Clone)" child in the popup view.
        GameObject shadow = GameUtil.FindGameObject(m_CloneCharacter.gameObject, "shadow(Clone)");

        shadow.SetActive(false);
	}

    private void SetName()
	{
        if(m_IsPet)
        {
            PetProperty petProperty = Table<PetTable, PetProperty>.GetProperty( m_Pet.PetIndex );
            // The awaken flag passed to the star image is true whenever PetAwaken is non-zero.
            PetManager.SetStarImage(m_LabelStar, m_SpriteStar, petProperty.Star, (petProperty.PetAwaken != 0));
            m_StarObj.SetActive(true);
            m_LabelLevel.text = string.Format("Lv. {0}", m_Pet.Level );
            m_LabelName.text = string.Format( "{0}", petProperty.Name );
        }
        else
        {
            m_StarObj.SetActive(false);
            // Player characters take their display name from CreateCharacterInfoTable and do not
            // show the star block.
            CreateCharacterInfoProperty charProperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty((int)m_Character.Index);
            m_LabelLevel.text = string.Format("Lv. {0}", m_Character.CharLevel );
            m_LabelName.text = string.Format( "{0}", charProperty.Name );
        }

        m_NameReposition.Reposition();
    }

    /// <summary>
    /// A zero bonus returns an empty string, so nothing is appended to the row. Otherwise the value
    /// is wrapped in an NGUI green color tag: 15 becomes "[0BC904]15[-]".
    /// </summary>
    private string GetAddPoint(int point)
    {
        string Color = string.Empty;

        if(point == 0)
        {
            Color = string.Empty;
        }
        else
        {
            Color = string.Format("[0BC904]{0}[-]", point);
        }

        return Color;
    }

    /// <summary>
    /// The float form adds a " + " prefix and a "%" suffix, and shows at most two decimals: 2.5
    /// becomes " + [0BC904]2.5[-]%".
    /// </summary>
    private string GetAddPoint(float point)
    {
        string Color = string.Empty;

        if (point == 0)
        {
            Color = string.Empty;
        }
        else
        {
            Color = string.Format(" + [0BC904]{0:0.##}[-]%", point);
        }

        return Color;
    }


    private void SetAblility()
    {
        if (m_CloneCharacter == null)
            return;

        for (STAT_TYPE type = STAT_TYPE.HP; type < STAT_TYPE.MAX; ++type)
        {
            switch ( type )
            {
                case STAT_TYPE.HP:

                    // The integer rows subtract the equipment enchant bonus from the clone's total
                    // and show the rest in gold, then append the bonus. For example, MaxHP 1200
                    // with a 200 HP enchant shows 1000 in gold followed by 200 in green.
                    m_Stat[(int)type].text = string.Format("[FFBB00]{0}[-]{1}", m_CloneCharacter.MaxHP - m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.HP_Point), GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.HP_Point)));

                    break;
                case STAT_TYPE.ATK:

                    m_Stat[(int)type].text = string.Format("[FFBB00]{0}[-]{1}", m_CloneCharacter.AttPoint - m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack), GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack)));

                    break;
                case STAT_TYPE.DEF:

                    m_Stat[(int)type].text = string.Format("[FFBB00]{0}[-]{1}", m_CloneCharacter.DefPoint - m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Defend), GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Defend)));

                    break;
                case STAT_TYPE.Critical:

                    // The percentage rows show their value without subtracting anything: Critical
                    // and Agility come from the clone, and attack and move speed come from its
                    // Property. Each row then appends its enchant bonus.
                    m_Stat[(int)type].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Critical, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Critical_Rate)));

                    break;
                case STAT_TYPE.Agility:

                    m_Stat[(int)type].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Agility, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Evasion_Rate)));

                    break;
                case STAT_TYPE.Attack_Speed:

                    m_Stat[(int)type].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Property.AtkSpeed, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack_Speed)));

                    break;
                case STAT_TYPE.Move_Speed:

                    m_Stat[(int)type].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Property.Speed, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Move_Speed)));

                    break;
            }

            m_StatRepositions[(int)type].Reposition();
        }


    }

    private void SetSkill()
    {
        // For pets, slot 0 uses the pet's current SKILL_1 level and the other slots use level 1,
        // all built from the property's SkillID. Characters use level 1 built from the property's
        // ID.
        for (int Index = 0; Index < 7; ++Index)
        {
            uint Skill = 0;

            if( m_IsPet )
            {
                if (Index == 0)
                {
                    Skill = (uint)GameUtil.GetSkillID(m_property.SkillID, Index, m_Pet.GetPetSkillLevel(e_Character_SKILL.SKILL_1));
                }
                else
                    Skill = (uint)GameUtil.GetSkillID(m_property.SkillID, Index, 1);
            }
            else
            {
                Skill = (uint)GameUtil.GetSkillID(m_property.ID, Index, 1);
            }

            SkillProperty skill = null;

            // Pet skills are looked up in MonsetSkillTable and character skills in SkillTable. An
            // ID with no table entry hides its slot.
            if( m_IsPet )
            {
                skill = Table<MonsetSkillTable, MonsetSkillProperty>.GetProperty(Skill);
            }
            else
            {
                skill = Table<SkillTable, SkillProperty>.GetProperty(Skill);
            }

            if (skill == null )
            {
                if (m_Skills[Index] != null)
                    m_Skills[Index].gameObject.SetActive(false);
                continue;
            }

            if (m_IsPet)
            {
                // Slot 1 of a pet is shown locked, with the "PETAWAKEN" message, while its
                // PetAwaken value is 0.
                if (Index == 1)
                {
                    if (m_PetProperty.PetAwaken == 0)
                    {
                        m_Skills[Index].SetPetSkillUI(skill.ID, (e_Character_SKILL)Index, UIInvenSkill.SKILL_TYPE.PET, true, Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);
                    }
                    else
                    {
                        m_Skills[Index].SetPetSkillUI(skill.ID, (e_Character_SKILL)Index, UIInvenSkill.SKILL_TYPE.PET, false, Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);
                    }
                }
                else
                {
                    m_Skills[Index].SetPetSkillUI(skill.ID, (e_Character_SKILL)Index, UIInvenSkill.SKILL_TYPE.PET, false, string.Empty);
                }
            }
            else
            {
                m_Skills[Index].SetUI(skill.ID, m_IsPet ? UIInvenSkill.SKILL_TYPE.PET : UIInvenSkill.SKILL_TYPE.CHARACTER);
            }

            m_Skills[Index].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Destroys the clone so the spawned model does not outlive the popup.
    /// </summary>
    void OnDisable()
    {
        if( m_CloneCharacter != null )
        {
            GameObject.Destroy(m_CloneCharacter.gameObject);
            m_CloneCharacter = null;
        }
    }

    public void OnClickClose()
    {
        // Destroys the clone and clears the field first, so the OnDisable that follows finds null
        // and does not destroy it again.
        if( m_CloneCharacter != null )
        {
            GameObject.Destroy(m_CloneCharacter.gameObject);
            m_CloneCharacter = null;
        }

        WindowManager.Instance.Modalbase.SendMessage("OnOK");
    }

	private void OnClickSkillIcon(UIInvenSkill invenskill)
	{
		string tooltip = SkillTable.GetSkillToolTip( invenskill.property.ID );
		ToolTipManager.Instance.ShowTextToolTip( invenskill.gameObject, tooltip );
	}

    /// <summary>
    /// This handler takes a GameObject and ignores objects without a UIInvenSkill component.
    /// OnClickSkillIcon receives the component directly.
    /// </summary>
    private void OnClickSkill(GameObject invenskill)
    {
        UIInvenSkill skill = invenskill.GetComponent<UIInvenSkill>();

        if (skill == null)
            return;

        string tooltip = SkillTable.GetSkillToolTip(skill.property.ID);
        ToolTipManager.Instance.ShowTextToolTip(skill.gameObject, tooltip);
    }
}
