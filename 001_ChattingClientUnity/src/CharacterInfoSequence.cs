/*
 * Drives a popup that shows either a hero character or a pet: a 3D model rendered through its own
 * camera, plus name, level, seven stat labels and up to seven skill slots. On activation it reads
 * Pet, ChaDataInfo and IsPet from the CharacterInfoState. SetData then resolves the table rows,
 * CreateCharacter spawns the model and SetModalType fills the labels. For pets, SetData also
 * groups every pet that shares the same book number, keyed by star grade, and the star and enchant
 * arrows step through that group and re-run SetModalType. The awaken button swaps to a linked pet
 * by running SetData, CreateCharacter and SetModalType again, in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class CharacterInfoSequence : GameSeqence
{

    /// <summary>
    /// The order matches the m_Stat and m_StatRepositions arrays. MAX is only a count: it sizes
    /// both arrays at seven and ends both stat loops.
    /// </summary>
    public enum STAT_TYPE
    {
        HP = 0,
        ATK,
        DEF,
        Critical,
        Agility,
        Attack_Speed,
        Move_Speed,
        MAX
    }
	public UISprite m_SpriteStar;
	
	public UIButton m_StarRightBtn;
	public UIButton m_StarLeftBtn;
	
	public UIButton m_EnchantRightBtn;
	public UIButton m_EnchantLeftBtn;
	
	public UILabel m_LabelStar;
	public UILabel m_LabelEnchantLevel;
	
	public GameObject m_StarObj;
	public UILabel m_LabelLevel;
	public UILabel m_LabelName;
	public UIRepositionScript m_NameReposition;

	public UILabel m_LabelTipMassage;
	/// <summary>
	/// Seven slots, matching the fixed loop bound in SetSkill. A slot is hidden when no skill row
	/// is found for its id.
	/// </summary>
	public UIPetInvenSkill[] m_Skills = new UIPetInvenSkill[7];
	
	public UILabel m_LabelBtnAwaken;	
	public UILabel m_LabelTitleStar;
	public UILabel m_LabelTitleEnchant;
	public UILabel m_LabelTitleSkill;

	public UILabel[] m_Stat = new UILabel[(int)STAT_TYPE.MAX];
	public UIRepositionScript[] m_StatRepositions = new UIRepositionScript[(int)STAT_TYPE.MAX];
	public UIViewport m_viewport;

    /// <summary>
    /// Used by index: entry 0 holds the area icon, entry 1 the type sprite, and entry 2 an object
    /// that is shown only when the pet has a leader effect.
    /// </summary>
    public PetAreaType[] m_PetAreType = new PetAreaType[3];

	
	public GameObject m_BtnAwakenInfo;
	public UILabel m_LabelAwaken;
	
	public UISprite m_CharacterBG;


    private Character m_CloneCharacter;
    public Camera m_CharacterViewCamera;
	public Transform m_CharacterPos;
    private bool m_IsPet;    
    private CharacterProperty m_property;
	private PetProperty m_PetProperty;
	private PetInfo m_Pet;
	private CharacterDataInfo m_Character;
    private CharacterRotation mChrRotation;

	private CharacterInfoState m_State;
	
	/// <summary>
	/// Keyed by star grade and filled only for pets. The star arrow methods read it to find the
	/// neighbouring grades.
	/// </summary>
	private Dictionary<int, PetInfo> m_PetGropupDic = new Dictionary<int, PetInfo>();

	/// <summary>
	/// The order matters. SetData must set m_Pet and m_property before CreateCharacter uses them.
	/// SetAblility, called from SetModalType for heroes, returns early unless the model already
	/// exists.
	/// </summary>
	private void OnActivateWindow()
	{
		m_State = MyGameState as CharacterInfoState;
		SetData(m_State.Pet, m_State.ChaDataInfo, m_State.IsPet);
		
		InitInfo();
		CreateCharacter();
		SetModalType();		
	}

	private void InitInfo()
	{
		if(m_IsPet == false || m_Pet == null)
		{						
			m_LabelTipMassage.gameObject.SetActive(false);
			m_BtnAwakenInfo.SetActive(false);;
		}
		else
		{		
			m_LabelTipMassage.gameObject.SetActive(true);
			m_LabelTipMassage.text = Table<InGameMessageTable, GameMessage>.GetProperty("PET_BOOK_POPUP_TIP").text;		
		}
		
		m_LabelTitleStar.text = Table<InGameMessageTable, GameMessage>.GetProperty("STAR_GRADE").text;
		m_LabelTitleEnchant.text = Table<InGameMessageTable, GameMessage>.GetProperty("ENCHANT").text;
		m_LabelTitleSkill.text = Table<InGameMessageTable, GameMessage>.GetProperty("Skill").text;
	}
	
	
	private void SetData(PetInfo _petinfo, CharacterDataInfo _CharDatainfo, bool _IsPet)
	{
		// Clearing drops the previous group, which matters when OnBtnAwaken calls this again for a
		// different pet.
		m_PetGropupDic.Clear();
		m_Pet = _petinfo;
		m_Character = _CharDatainfo;
		m_IsPet = _IsPet;
		
		//펫이면		
		if(m_IsPet == true && m_Pet != null)
		{						
			//현재 펫을 기준으로 도감번호가 같은 것을 모두 찾자
			PetProperty openproperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
			// The result includes the current pet itself, so the lookup by its own star further
			// down always finds a key.
			List<PetProperty> petPropertyList = Table<PetTable, PetProperty>.TableList.FindAll( rx=>(rx.PetBookNum == openproperty.PetBookNum) );
			foreach(PetProperty grouppet in petPropertyList)
			{
				PetInfo inputpet = new PetInfo();
				inputpet.PetIndex = grouppet.ID;
				// Each group entry is a fresh PetInfo at the table's maximum level with the
				// default enchant. The popup therefore previews a max-level pet, not the level of
				// the pet that was passed in.
				inputpet.Level = (ushort)NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL;
				// Add throws if two pets in one book group share a star grade.
				m_PetGropupDic.Add(grouppet.Star, inputpet);
			}			
			PetProperty property = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
			// Replaces the pet that was passed in with the group entry of the same star. For
			// example, a 3-star pet becomes m_PetGropupDic[3].
			m_Pet = m_PetGropupDic[property.Star]; //Default 현재 펫으로 대입
			
			m_property = Table<CharacterTable, CharacterProperty>.GetProperty(m_Pet.PetIndex);
			m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
		}
		else
		{
			// Heroes use the character index. m_PetProperty is not touched on this path.
			m_property = Table<CharacterTable, CharacterProperty>.GetProperty((int)m_Character.Index);
		}	
	}
	
	/// <summary>
	/// Each arrow is enabled only when the adjacent grade exists in the group. For example, at Star
	/// 3 with keys 2, 3 and 4 both arrows are enabled; with keys 3 and 4 only the right one is.
	/// </summary>
	public void SetStarArrowUI()
	{
		int leftindex = m_PetProperty.Star - 1;
		int rightindex = m_PetProperty.Star + 1;
		
		if(m_PetGropupDic.ContainsKey(leftindex) == false)
		{
			m_StarLeftBtn.isEnabled = false;
		}
		else
		{
			m_StarLeftBtn.isEnabled = true;
		}
		
		if(m_PetGropupDic.ContainsKey(rightindex) == false)
		{
			m_StarRightBtn.isEnabled = false;
		}
		else
		{
			m_StarRightBtn.isEnabled = true;
		}
	}
	
	public void SetEnchantArrowUI()
	{
		// These limits mirror the guards in EnchantLevelBtnLeft and EnchantLevelBtnRight.
		if(m_Pet.EnchantLevel == 0)
		{
			m_EnchantLeftBtn.isEnabled = false;
		}
		else
		{
			m_EnchantLeftBtn.isEnabled = true;
		}
		
		if(m_Pet.EnchantLevel == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT)
		{
			m_EnchantRightBtn.isEnabled = false;
		}
		else
		{
			m_EnchantRightBtn.isEnabled = true;
		}
	}
	
	
	public void SetModalType()
	{
		// Heroes get only name, abilities and skills before returning. Pets also get table stats,
		// area icons, background, arrow states, star, enchant text and the awaken button.
		if(m_IsPet == false)
		{
			SetName();
			SetAblility();
			SetSkill();
			return;
		}
		
		SetName();
		SetStats();		
		SetSkill();   
		SetPetAreaType();
		SetCharacterBG();
		
		SetStarArrowUI();   //Ui 세팅
		SetEnchantArrowUI();
		
		SetStar();
		SetEnchantLevel();  
		
		SetAwakenBtn();
	}
	
	
	public void SetAwakenBtn()
	{		
		//수련 등급 이미지 변경
		m_BtnAwakenInfo.SetActive(true);
		// Picks between two message keys depending on whether PetAwaken equals 1.
		m_LabelAwaken.text = m_PetProperty.PetAwaken == 1 ? Table<InGameMessageTable, GameMessage>.GetProperty("NOMAL_EQUIP_ITEM").text : Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text;
		
		//둘다 없으면
		if(m_PetProperty.PetAwaken == (int)PetProperty.PetAwakenState.MainPet && NonePropertyTable<PetAwakenTable>.Instacne.AwakenList.ContainsKey(m_PetProperty.ID) == false)
		{
			m_BtnAwakenInfo.SetActive(false);
			return;
		}
	}
	
	
	public void StarBtnRight()
	{       
		// Stops at the table's maximum star. It also stops when the next grade is missing from the
		// group.
		if(m_PetProperty.Star == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXSTAR)
		{
			return;
		}
		
		int rightindex = m_PetProperty.Star + 1;
		if(m_PetGropupDic.ContainsKey(rightindex) == false)
		{
			return;
		}
		
		m_Pet = m_PetGropupDic[rightindex];
		// The group entries are shared objects, so switching star resets that entry to +0 and
		// discards any enchant steps made on it earlier.
		m_Pet.EnchantLevel = 0;
		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
		m_property = Table<CharacterTable, CharacterProperty>.GetProperty(m_Pet.PetIndex);
		
		// Only the labels are refreshed; the model built by CreateCharacter stays as it was.
		SetModalType();			
	}
	
	public void StarBtnLeft()
	{
		// Star 1 is the floor, the mirror of the maximum-star check in StarBtnRight.
		if(m_PetProperty.Star == 1)
		{
			return;
		}
		
		int leftindex = m_PetProperty.Star - 1;
		if(m_PetGropupDic.ContainsKey(leftindex) == false)
		{
			return;
		}
		
		m_Pet = m_PetGropupDic[leftindex];
		m_Pet.EnchantLevel = 0;
		m_PetProperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);
		m_property = Table<CharacterTable, CharacterProperty>.GetProperty(m_Pet.PetIndex);
		
		SetModalType();	
	}
	
	public void EnchantLevelBtnRight()
	{
		if(m_Pet.EnchantLevel == NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT)
		{
			return;
		}
		
		// Changes only the in-memory preview PetInfo. SetModalType then rebuilds the labels from
		// m_Pet.
		m_Pet.EnchantLevel++;
		
		SetModalType();
	}
	
	public void EnchantLevelBtnLeft()
	{
		if(m_Pet.EnchantLevel == 0)
		{
			return;
		}
		
		m_Pet.EnchantLevel--;
		
		SetModalType();
	}

    private void CreateCharacter()
    {
		//캐릭터 정보 변경시마다 새로 만듬
		if(m_CloneCharacter != null)
		{
			// Any previous model is destroyed first, so only one clone exists under m_CharacterPos
			// at a time.
			Destroy(m_CloneCharacter.gameObject);
			m_Character = null;
		}
        
		// The model is created on NPCPickLayer, rendered by m_CharacterViewCamera and parented to
		// m_CharacterPos.
		m_CloneCharacter = GameObjGenerator.Instance.generateCharacterUICamera(m_Pet, m_Character, m_property, true, m_CharacterViewCamera, m_CharacterPos.transform, LayerMask.NameToLayer("NPCPickLayer"));
		
		//ground 포지션 가운데 세팅
        m_CloneCharacter.transform.localPosition = Vector3.zero;
		m_CloneCharacter.transform.localScale    = Vector3.one;
				
		// This is the direction from the model to the camera with y zeroed, so LookRotation only
		// turns the model horizontally to face the camera.
		Vector3 CamFoward = (m_CharacterViewCamera.transform.position - m_CloneCharacter.transform.position).normalized;
		CamFoward.y = 0f;

		Quaternion toRotation = Quaternion.LookRotation(CamFoward);
		m_CloneCharacter.gameObject.transform.localRotation = toRotation;
		
		// Adds 35 degrees of yaw after facing the camera, so the model is shown slightly turned.
		m_CloneCharacter.transform.localRotation =  Quaternion.Euler(
			 m_CloneCharacter.transform.localRotation.eulerAngles.x,
			m_CloneCharacter.transform.localRotation.eulerAngles.y + 35.0f,
			m_CloneCharacter.transform.localRotation.eulerAngles.z);
		
        //ground모델 회전, 위치설정
        //cloneCharacter(Player)에 직접 돌릴경우 Unit이 바닥으로 파고들어 무시됨
        m_CharacterPos.transform.localPosition = new Vector3(m_property.Angle_X, m_property.Angle_Y, m_property.Angle_Z);
		
		
		//그림자 없애기
		GameObject ShadowObj = GameUtil.FindGameObject(m_CloneCharacter.gameObject, "shadow(Clone)");
		// The model's shadow child is hidden in this UI view.
		ShadowObj.SetActive(false);
    }
	
	private void SetName()
	{
		if(m_IsPet == true)
		{
			PetProperty petproperty = Table<PetTable, PetProperty>.GetProperty(m_Pet.PetIndex);

			//펫 이면
			m_StarObj.SetActive(true);
			m_LabelLevel.text = string.Format("Lv. {0}", m_Pet.Level);
			m_LabelName.text = string.Format("{0}", petproperty.Name);
		}
		else
		{		
			m_StarObj.SetActive(false);
			CreateCharacterInfoProperty chaproperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty((int)m_Character.Index);
			
			//캐릭터
			m_LabelLevel.text = string.Format("Lv. {0}", m_Character.CharLevel);
			m_LabelName.text = string.Format("{0}", chaproperty.Name);
		}
		
		// Runs after the texts change so the layout adapts to the new label widths.
		m_NameReposition.Reposition();
	}
	
	private void SetStar()
	{
		// The third argument is true for any PetAwaken value other than MainPet.
		PetManager.SetStarImage(m_SpriteStar, m_PetProperty.Star, (m_PetProperty.PetAwaken == (int)PetProperty.PetAwakenState.MainPet ? false : true));
		m_LabelStar.text = string.Format("{0}", m_PetProperty.Star);
	}
	
	private void SetEnchantLevel()
	{
		m_LabelEnchantLevel.text = string.Format("+{0}", m_Pet.EnchantLevel);
	}

    /// <summary>
    /// A zero bonus returns an empty string, so nothing is appended. Any other value is wrapped in
    /// an NGUI colour tag; for example, 120 becomes "[0BC904]120[-]".
    /// </summary>
    private string GetAddPoint(int point)
    {
        string retresult = string.Empty;

        if (point == 0)
            retresult = string.Empty;
        else
            retresult = string.Format("[0BC904]{0}[-]", point);

        return retresult;
    }

    /// <summary>
    /// The 0.## format drops trailing zeros. For example, 2.5 becomes " + [0BC904]2.5[-]%" and 3.0
    /// becomes " + [0BC904]3[-]%".
    /// </summary>
    private string GetAddPoint(float point)
    {
        string retresult = string.Empty;

        if (point == 0)
            retresult = string.Empty;
        else
            retresult = string.Format(" + [0BC904]{0:0.##}[-]%", point);


        return retresult;
    }
	
	/// <summary>
	/// Reads live values from the spawned model. HP, ATK and DEF show the total minus the equipment
	/// enchant bonus, then the bonus in green. For example, MaxHP 1000 with a bonus of 200 shows
	/// "800" followed by a green "200". The percentage stats show the full value with the bonus
	/// appended.
	/// </summary>
	private void SetAblility()
	{
		if (m_CloneCharacter == null)
            return;

        for (STAT_TYPE i = STAT_TYPE.HP; i < STAT_TYPE.MAX; ++i)
        {
            switch (i)
            {
                case STAT_TYPE.HP:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0}[-]{1}", (m_CloneCharacter.MaxHP - m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.HP_Point)), GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.HP_Point)));
                    break;
                case STAT_TYPE.ATK:
					m_Stat[(int)i].text = string.Format("[FFBB00]{0}[-]{1}", (m_CloneCharacter.AttPoint - m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack)), GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack)));
                    break;
                case STAT_TYPE.DEF:
					m_Stat[(int)i].text = string.Format("[FFBB00]{0}[-]{1}", (m_CloneCharacter.DefPoint - m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Defend)), GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Defend)));
                    break;
                case STAT_TYPE.Critical:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Critical, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Critical_Rate)));
                    break;
                case STAT_TYPE.Agility:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Agility, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Evasion_Rate)));
                    break;
                case STAT_TYPE.Attack_Speed:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Property.AtkSpeed, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack_Speed)));
                    break;
                case STAT_TYPE.Move_Speed:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%{1}", m_CloneCharacter.Property.Speed, GetAddPoint(m_CloneCharacter.GetEquipAttributeEnchantPoint(ItemAttribute_Type.Move_Speed)));
                    break;
            }
			
			// Repositioning after each label keeps that row's layout matched to its new text.
			m_StatRepositions[(int)i].Reposition();
        }
	}
	
	private void SetStats()
	{	
        // Stats come from the pet table for m_Pet; heroes show SetAblility instead.
        for (STAT_TYPE i = STAT_TYPE.HP; i < STAT_TYPE.MAX; ++i)
        {
            switch (i)
            {
                case STAT_TYPE.HP:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0}[-]", PetTable.GetHP(m_Pet));
                    break;
                case STAT_TYPE.ATK:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0}[-]", PetTable.GetAttack(m_Pet));
                    break;
                case STAT_TYPE.DEF:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0}[-]", PetTable.GetDefence(m_Pet));
                    break;
                case STAT_TYPE.Critical:
                    // The percentage stats use up to two decimal places, for example 12.5%.
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%", PetTable.GetAttribute(m_Pet, ItemAttribute_Type.Critical_Rate));
                    break;
                case STAT_TYPE.Agility:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%", PetTable.GetAttribute(m_Pet, ItemAttribute_Type.Evasion_Rate));
                    break;
                case STAT_TYPE.Attack_Speed:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%", PetTable.GetAttribute(m_Pet, ItemAttribute_Type.Attack_Speed));
                    break;
                case STAT_TYPE.Move_Speed:
                    m_Stat[(int)i].text = string.Format("[FFBB00]{0:0.##}[-]%", PetTable.GetAttribute(m_Pet, ItemAttribute_Type.Move_Speed));
                    break;
            }
			
			m_StatRepositions[(int)i].Reposition();
        }
	}	
	
	
	private void SetSkill()
	{	
		// Pets build slot 0 from the level of the pet's SKILL_1 and the other slots at level 1.
		// Heroes build every slot from the character ID at level 1. The slot index is passed in to
		// select each id.
		for (int i = 0; i < 7; ++i)
        {
			SkillProperty skillproperty = null;
			uint skillid = 0;
			
			//펫이면 레어별로 다르게
			if(m_IsPet == true)
			{
				if(i == 0)
				{
					//일단 스킬 슬롯1이 펫스킬
					skillid = (uint)GameUtil.GetSkillID(m_property.SkillID, i, m_Pet.GetPetSkillLevel( e_Character_SKILL.SKILL_1));
				}
				else
				{
					skillid = (uint)GameUtil.GetSkillID(m_property.SkillID, i, 1);
				}
			}
			else
			{
				skillid = (uint)GameUtil.GetSkillID(m_property.ID, i, 1);
			}
			
			
            // Pet skills are looked up in the monster skill table and hero skills in the skill
            // table.
            skillproperty = m_IsPet == true ?
				Table<MonsetSkillTable, MonsetSkillProperty>.GetProperty(skillid) :
				Table<SkillTable, SkillProperty>.GetProperty(skillid);

            if (skillproperty == null)
            {
                if (m_Skills[i] != null)
                {
                    m_Skills[i].gameObject.SetActive(false);
                }
            }
            else
            {
				//펫이면
                if (m_IsPet == true)
                {					
					// Slot 1 always carries the awaken message. Its flag is true only for main
					// pets.
					if(i == 1)
					{
						//수련을 했는지에 대한 문구
						if(m_PetProperty.PetAwaken == (int)PetProperty.PetAwakenState.MainPet)
						{
							m_Skills[i].SetPetSkillUI(skillproperty.ID, (e_Character_SKILL)i, UIInvenSkill.SKILL_TYPE.PET, true, Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);	
						}
						else
						{
							m_Skills[i].SetPetSkillUI(skillproperty.ID, (e_Character_SKILL)i, UIInvenSkill.SKILL_TYPE.PET, false, Table<InGameMessageTable, GameMessage>.GetProperty("PETAWAKEN").text);	
						}
					}
					else
					{
						m_Skills[i].SetPetSkillUI(skillproperty.ID, (e_Character_SKILL)i, UIInvenSkill.SKILL_TYPE.PET, false, string.Empty);							
					}

                }
                else
                {
                    m_Skills[i].SetUI(skillproperty.ID, m_IsPet == true ? UIInvenSkill.SKILL_TYPE.PET : UIInvenSkill.SKILL_TYPE.CHARACTER);
                }
                m_Skills[i].gameObject.SetActive(true);
            }            
        }
	}
	
	private void SetPetAreaType()
	{
        m_PetAreType[0].m_SpriteType.spriteName     = PetLibraryTable.GetAreaIcon(m_PetProperty.PetAREA_TYPE);
        m_PetAreType[1].m_SpriteType.spriteName     = PetTable.GetTypeSprite(m_PetProperty.ID);
		// Shows the third area object only when a leader effect row exists for this pet.
		m_PetAreType[2].m_Object.SetActive(HeaderPetEffectTable.GetHeaderPetEffect(m_PetProperty.ID) == null ? false : true);
	}
	
	private void SetCharacterBG()
	{
		// The background comes from the character table row's area type, whereas the area icon
		// uses the pet table row.
		m_CharacterBG.spriteName = PetLibraryTable.GetAreaBG(m_property.PetAREA_TYPE);
	}

    /// <summary>
    /// 윈도우 종료시 처리
    /// </summary>
    private void OnDisable()
    {
		// Destroys the preview model when the window closes. Resetting the field keeps
		// CreateCharacter from touching a destroyed object on the next open.
		if(m_CloneCharacter != null)
		{
			Destroy(m_CloneCharacter.gameObject);
			m_CloneCharacter = null;
		}
    }
	
	public void OnClickClose()
	{
		IngamePlay.Instance.GameReturnBack();
	}

	private void OnBtnPetLeaderEffect()
	{
		PetManager.ShowHeaderPetEffect(m_PetProperty.ID);
	}
	
	private void OnBtnAreaToolTip(GameObject obj)
	{
		// Only the first two area entries have tooltips; clicks on any other object are ignored.
		if(m_PetAreType[0].m_SpriteType.gameObject == obj)
        {            
            ToolTipManager.Instance.ShowTextToolTip(obj, PetLibraryTable.GetAreaStory(m_PetProperty.PetAREA_TYPE));
        }
        else if (m_PetAreType[1].m_SpriteType.gameObject == obj)
        {
			ToolTipManager.Instance.ShowTextToolTip(obj, PetTable.GetTypeStr(m_PetProperty));
        }
	}

    private void OnClickSkillIcon(UIInvenSkill invenskill)
    {
        string strTips = SkillTable.GetSkillToolTip(invenskill.property.ID);
        ToolTipManager.Instance.ShowTextToolTip(invenskill.gameObject, strTips);
    }

	private void OnClickSkill(GameObject invenskill)
    {
        GameObject obj = invenskill;
        UIInvenSkill CurrentSkill = obj.GetComponent<UIInvenSkill>();
        // Objects without a UIInvenSkill component are ignored.
        if (null == CurrentSkill)
            return;

        string strTips = SkillTable.GetSkillToolTip(CurrentSkill.property.ID);
        ToolTipManager.Instance.ShowTextToolTip(CurrentSkill.gameObject, strTips);
	}
	
	public void OnBtnSkillInfo()
	{
		// An empty first slot shows a "no skill" message instead of the skill modal.
		if(m_Skills[0] == null)
		{
			WindowManager.Instance.DoModal(ModalType.ModalType_NewOK, 
					Table<InGameMessageTable, GameMessage>.GetProperty("PET_NOT_SKILL").text, null, null, null);
			
			return;
		}
		
		UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_PetSkillInfo);
		UIPopupPetSkillInfo skillinfo = modal.GetModalList<UIPopupPetSkillInfo>(ModalType.ModalType_PetSkillInfo);
		
		if(skillinfo == null)
		{
			return;
		}	
		
		// Passes the current preview pet, so the modal reflects the star and enchant level chosen
		// with the arrows.
		skillinfo.SetModalType(m_Pet);	
	}
	
	private void OnBtnAwaken()
	{
		PetInfo inputpet = new PetInfo();		
		
		//메인펫이면
		if(m_PetProperty.PetAwaken == (int)PetProperty.PetAwakenState.MainPet)
		{
			if(NonePropertyTable<PetAwakenTable>.Instacne.AwakenList.ContainsKey(m_PetProperty.ID) == false)
			{
				return;
			}
			
			//서브펫 보여주기
			
			PetAwakenProperty awakenproperty = NonePropertyTable<PetAwakenTable>.Instacne.AwakenList[m_PetProperty.ID];
			inputpet.PetIndex = awakenproperty.ResultPetID;
			inputpet.Level = (ushort)NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL;			
		}
		else
		{
			//메인펫 보여주기
			PetAwakenProperty awakenProperty = NonePropertyTable<PetAwakenTable>.Instacne.AwakenList.Values.ToList().Find( rx=>(rx.ResultPetID == m_PetProperty.ID) );
			if(awakenProperty == null)
			{
				return;
			}			
			inputpet.PetIndex = awakenProperty.MainPetID;
			inputpet.Level = (ushort)NonePropertyTable<PetManagementTable>.Instacne.PET_MAXLEVEL;
		}		
		
		// Passing a null character data rebuilds the star group around the linked pet before the
		// model and labels are recreated.
		SetData(inputpet, null, true); //펫으로 세팅
		CreateCharacter();
		SetModalType();
	}	
}
