/*
 * Shows the result of a pet enchant: a gauge that counts enchant points up from the pre-enchant
 * state to the result, stat labels for before and after, and the material pets that feed into the
 * main pet. Initialize reads the old pet from the PKT_PetEnchantResult object and the new pet from
 * the MODIFY_PET notify. It fills both stat columns and spawns the result, main and material
 * models, leaving the main and material models hidden. UIAnimationAction1 shows the main pet, each
 * UIAnimationAction3 call reveals the next material, and UIAnimationAction4 fires the shot effect.
 * EnterUI starts the point count; EnchantSlider refreshes column 1 from m_Dummy and calls
 * FinishAnimation at the end value, which adds the skill-up popup and the stamp.
 */
using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class PetEnchantUI : UIAnimationResultUI
{
    public enum PET_DIRECT_TYPE
    {
        SUCCESS = 1,
        GREAT_SUCCESS,
        MAX
    }

    /// <summary>
    /// Indexes the before/after label arrays: 0 is the pet before the enchant, 1 is the pet as it
    /// counts up, and MAX (2) is the array length.
    /// </summary>
    public enum e_TYPE
    {
        PRE_PET = 0,
        CURRENT_PET,

        MAX
    }

    // 결과 오브젝트
    public GameObject m_ResultObject;
    // 결과 오브젝트
    public UIRepositionScript m_ResultReposition;
    // 스텟 오브젝트
    public GameObject m_StatObj;
    // 승급 기술 이동 시킬 좌표
    public Vector3 m_VecMoveSkill;


    // 승급 전 펫
    private PetInfo m_PrePet = null;

    // 승급 후 펫
    private PetInfo m_CurruntPet = null;

    // 전투력 갱신 길이
    public float TakeTime;

    // 진행 커버
    public UISlider m_Slider;

    // 퍼센티지
    public UILabel m_SliderLabel;

    // MoveTime
    public float MoveTime = 0f;

    // 스킬 현재 끝 위치
    private Vector3 SkillCurruntPos;

    Character m_ResultCharacter;

    Character m_MainPetCharacter;

    /// <summary>
    /// Holds one entry per material pet that spawned, in packet order; spawns that return null are
    /// left out.
    /// </summary>
    List<Character> m_MaterialPetCharacter = new List<Character>();

    /// <summary>
    /// Holds the anchors "Mon_01", "Mon_02" and so on, found once in the sequence clone; material i
    /// is parented to entry i.
    /// </summary>
    List<GameObject> m_MaterialRoot = new List<GameObject>();

    // 대성공 or 실패시에 스킬스텟 대기 시간
    public float m_SkillWaitTime = 2.0f;

    // 성장 사운드
    public string m_GaugeUpSound = string.Empty;

    // 스킬 성장 사운드
    public string m_EnchantUpSound = string.Empty;

    // 스킬 객체
    public UIInvenSkill[] m_Skill = new UIInvenSkill[(int)e_TYPE.MAX];

    // 마법부여 라벨 객체
    public UILabel[] m_Enchant = new UILabel[(int)e_TYPE.MAX];

    // 생명력 라벨 객체
    public UILabel[] m_HP = new UILabel[(int)e_TYPE.MAX];

    // 공격력 라벨 객체
    public UILabel[] m_Attack = new UILabel[(int)e_TYPE.MAX];

    // 방어력 라벨 객체
    public UILabel[] m_Defence = new UILabel[(int)e_TYPE.MAX];

    public UIAnchor m_TopRightAnchor;

    public GameObject m_StampPos;

	/// <summary>
	/// Working copy of the pre-enchant pet. EnchantSlider raises its EnchantLevel so the after
	/// column can be recomputed through PetTable without changing m_PrePet.
	/// </summary>
	private PetInfo m_Dummy = new PetInfo();

    private GameObject m_MainPetRoot = null;

    // 마지막 점수
    int m_EndPoint = 0;

    // 인덱스
    int Index = 0;

    /// <summary>
    /// The "Dummy_Guage_Star" anchor, where the level-up star effect is spawned.
    /// </summary>
    GameObject m_SliderMaxParent = null;


    // 텍스트 변경
    void Start()
    {
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(this.gameObject);
    }


    public override void Initialize()
    {
        UIAniSequence.m_SpriteBG.color = new Color(1, 1, 1, 1);
        Index = 0;
        UIAniSequence.m_ResultTop.SetActive(false);

        UIAniSequence.m_UILabelResultName.gameObject.SetActive(false);

        m_TopRightAnchor.uiCamera = UIAniSequence.m_CharacterNameCamera;
        m_TopRightAnchor.enabled = true;

        PKT_PetEnchantResult recv = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEnchantResult) as PKT_PetEnchantResult;

        m_PrePet = recv.OldPet;

        m_CurruntPet = cPacket.Notify_nfo.GetNotifyInfo<PetInfo>(net.fenreto.dreamc.proto.NotifyType.MODIFY_PET);

        // Copies the old pet into m_Dummy so that column 1 starts out equal to column 0.
        GameUtil.DeepCopy(m_PrePet, m_Dummy);


        // Column 0 uses m_PrePet and column 1 uses m_Dummy, so both show pre-enchant values at
        // first. HP, attack and defence use "#,0", so 12345 is shown as 12,345.
        for (int i = 0; i < (int)e_TYPE.MAX; i++)
        {
            PetInfo pet = null;

            switch(i)
            {
            case 0:
                pet = m_PrePet;
                break;
            case 1:
	            pet = m_Dummy;
                break;
            }

            // 마법부여
            m_Enchant[i].text = string.Format("{0}", pet.EnchantLevel);
			
			// 펫 생명력
			m_HP[i].text = string.Format("{0:#,0}", PetTable.GetHP(pet));

			// 펫 공격력
			m_Attack[i].text = string.Format("{0:#,0}", PetTable.GetAttack(pet));

			// 펫 방어력
			m_Defence[i].text = string.Format("{0:#,0}", PetTable.GetDefence(pet));
        }




        GameObject go = GameUtil.FindGameObject(gameObject, "Cha_01");

        // If "Cha_01" is missing under this object, Initialize returns before the main and
        // material models are created and before base.Initialize runs.
        if (go == null)
        {
            return;
        }

        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(m_CurruntPet.PetIndex);
        m_ResultCharacter = GameObjGenerator.Instance.generateCharacterUICamera(m_CurruntPet, null, property, true, UIAniSequence.m_CharacterViewCamera, go.transform, LayerMask.NameToLayer("CharacterLayer"));
        m_ResultCharacter.transform.localPosition = Vector3.zero;
        m_ResultCharacter.transform.localScale = Vector3.one;
        m_ResultCharacter.transform.LookAt(UIAniSequence.m_CharacterViewCamera.transform.position);
        GameUtil.SetParticleScale(m_ResultCharacter.gameObject);

        m_SliderMaxParent = GameUtil.FindGameObject(gameObject, "Dummy_Guage_Star");

        // Both the main and the material models are built hidden; the animation actions show them
        // later.
        CreateMainCharacter();
        CreateMaterialCharacter();

        base.Initialize();
    }

    public override void EnterUI(object obj)
    {        
        base.EnterUI(obj);
        
        UIAniSequence.m_ResultTop.SetActive(false);

		// The gauge starts at the old pet's fraction of one level: with 100 points per level and
		// 40 points, the value is 0.4 and the label reads "40 / 100".
		float value = (float)m_PrePet.EnchantPoint / (float)NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT;

        m_Slider.value = value;
        m_SliderLabel.text = string.Format("{0} / {1}", Mathf.CeilToInt(m_Slider.value * 100f), NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT);

        // Points are flattened across levels so that one count covers level-ups: with 100 per
        // level, level 3 with 40 points gives 340, and level 5 with 20 points gives 520.
        int StartPoint = m_PrePet.EnchantLevel * NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT + m_PrePet.EnchantPoint;
        m_EndPoint = m_CurruntPet.EnchantLevel * NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT + m_CurruntPet.EnchantPoint;


        // Counts from StartPoint to m_EndPoint over 2 seconds and passes each value to
        // EnchantSlider.
        mUIGameUtil.NumberAnimation(StartPoint, m_EndPoint, 2f, EnchantSlider);
    }

    /// <summary>
    /// Exp is a flattened point total: its integer quotient by PET_ENCHANTMAXPOINT is the level,
    /// and its remainder fills the gauge. With 100 per level, Exp 365 gives level 3, a gauge value
    /// of 0.65 and the label "65%".
    /// </summary>
    void EnchantSlider(float Exp)
    {
        int Level = (int)(Exp / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT);

		// At or past PET_MAXENCHANT the gauge stays full and reads "MAX"; for example, a cap of 10
		// with 100 per level is reached from Exp 1000.
		if (Level >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT)
        {
            m_Slider.value = 1f;
            m_SliderLabel.text = string.Format("MAX");

            // Stats are recomputed only when the level changes, not on every tick.
            if (m_Dummy.EnchantLevel != Level)
            {
                m_Dummy.EnchantLevel = (int)(Exp / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT);

				m_Enchant[1].text = string.Format("{0}", m_Dummy.EnchantLevel);
				m_HP[1].text = string.Format("{0:#,0}", PetTable.GetHP(m_Dummy));
				m_Attack[1].text = string.Format("{0:#,0}", PetTable.GetAttack(m_Dummy));
				m_Defence[1].text = string.Format("{0:#,0}", PetTable.GetDefence(m_Dummy));
            }
        }
        else
        {
			m_Slider.value = (Exp % NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT) / NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT;
            m_SliderLabel.text = string.Format("{0}%", ((int)(Exp % NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT)));

            if (m_Dummy.EnchantLevel != Level)
            {
                m_Dummy.EnchantLevel = Level;

				m_Enchant[1].text = string.Format("{0}", m_Dummy.EnchantLevel);
				m_HP[1].text = string.Format("{0:#,0}", PetTable.GetHP(m_Dummy));
				m_Attack[1].text = string.Format("{0:#,0}", PetTable.GetAttack(m_Dummy));
				m_Defence[1].text = string.Format("{0:#,0}", PetTable.GetDefence(m_Dummy));

				// A star effect plays on each level change below the cap.
				GameObject StarParticle = GameObjGenerator.Instance.GenerateEffect(m_SliderMaxParent, "FX_Gauge_Star_01", new Vector3(0f, 0f, 0f), LayerMask.NameToLayer("GameUI"));
            }
        }

        // FinishAnimation runs only for a value equal to m_EndPoint, so finishing depends on the
        // count delivering that exact end value.
        if (Exp == m_EndPoint)
        {
            FinishAnimation();
        }
    }

    public override void ExitUI()
    {
        base.ExitUI();
    }

    public override void FinishAnimation()
    {
        base.FinishAnimation();

        UIAniSequence.m_ResultTop.SetActive(false);

        SetSkillUp();
        SetStamp();
    }

    void SetSkillUp()
    {
        // Only SKILL_1 is compared; if its level did not change, no popup is shown.
        if (m_PrePet.GetPetSkillLevel(e_Character_SKILL.SKILL_1) == m_CurruntPet.GetPetSkillLevel(e_Character_SKILL.SKILL_1))
        {
            return;
        }

		SkillUpAnimation SA = GameObjGenerator.Instance.GenerateUIEffect(UIAniSequence.m_CharacterNameCamera.gameObject, "FX_Pop_Skill_Level_Up_01",  new Vector3(0f, 0f, -500f) , LayerMask.NameToLayer("UI")).GetComponent<SkillUpAnimation>();

        if (SA == null)
        {
            return;
        }

        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(m_CurruntPet.PetIndex);

		// The popup shows the skill ID built from the CharacterTable skill ID at slot 0 and the
		// new SKILL_1 level.
		SA.SetUI(GameUtil.GetSkillID(property.SkillID, 0, m_CurruntPet.GetPetSkillLevel(e_Character_SKILL.SKILL_1)), UIInvenSkill.SKILL_TYPE.PET);
    }

	void SetStamp()
	{
		// No stamp is shown when the sequence's resource path names no stamp sprite.
		if(string.IsNullOrEmpty(UIAniSequence.ResourcePath.StampSpriteName))
		{
			return;
		}

		// The first child UISprite of the stamp effect receives the configured sprite name.
		UISprite StampSprite = GameObjGenerator.Instance.GenerateUIEffect(m_StampPos, STAMP_EFFECT, Vector3.zero, LayerMask.NameToLayer("GameUI")).GetComponentInChildren<UISprite>();

		if(StampSprite == null)
		{
			return;
		}

		StampSprite.spriteName = UIAniSequence.ResourcePath.StampSpriteName;
	}

    void SetResult()
    {
        FinishAnimation();
    }

    public override void OnSkip(object obj)
    {
        // The models are destroyed first; then the gauge and column 1 jump straight to the result
        // pet's values instead of counting through m_Dummy.
        UIAnimationAction2();

        base.OnSkip(obj);

        if (m_CurruntPet.EnchantLevel >= NonePropertyTable<PetManagementTable>.Instacne.PET_MAXENCHANT)
        {
            m_Slider.value = 1f;
            m_SliderLabel.text = string.Format("MAX");
        }
        else
        {
            m_Slider.value = (float)m_CurruntPet.EnchantPoint / (float)NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMAXPOINT;
            m_SliderLabel.text = string.Format("{0}%", m_Slider.value * 100.0f);
        }

        m_Enchant[1].text = string.Format("{0}", m_CurruntPet.EnchantLevel);
		m_HP[1].text = string.Format("{0:#,0}", PetTable.GetHP(m_CurruntPet));
		m_Attack[1].text = string.Format("{0:#,0}", PetTable.GetAttack(m_CurruntPet));
		m_Defence[1].text = string.Format("{0:#,0}", PetTable.GetDefence(m_CurruntPet));
    }

    void CreateMainCharacter()
    {
        m_MainPetRoot = GameUtil.FindGameObject(UIAniSequence.Clone, "Cha_01");

        if (m_MainPetRoot == null)
        {
            return;
        }

        PKT_PetEnchant pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEnchant) as PKT_PetEnchant;

        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(pkt.MainPet.PetIndex);

        m_MainPetCharacter = GameObjGenerator.Instance.generateCharacterUICamera(pkt.MainPet, null, property, true, UIAniSequence.m_CharacterViewCamera, m_MainPetRoot.transform, LayerMask.NameToLayer("CharacterLayer"));
        m_MainPetCharacter.transform.localPosition = Vector3.zero;
        m_MainPetCharacter.transform.localScale = Vector3.one;
        m_MainPetCharacter.transform.LookAt(UIAniSequence.m_CharacterViewCamera.transform.position);
        GameUtil.SetParticleScale(m_MainPetCharacter.gameObject);

        // Stays hidden until UIAnimationAction1 shows it.
        m_MainPetCharacter.gameObject.SetActive(false);
    }

    void CreateMaterialCharacter()
    {
        PKT_PetEnchant pkt = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_PetEnchant) as PKT_PetEnchant;

        // Roots are gathered only on the first call. Names that are missing are skipped, so a gap
        // moves the later roots down one index.
        if (m_MaterialRoot.Count == 0)
        {
            m_MaterialRoot.Clear();

            for (int i = 0; i < NonePropertyTable<PetManagementTable>.Instacne.PET_ENCHANTMATMAX; i++)
            {
                GameObject go = GameUtil.FindGameObject(UIAniSequence.Clone, string.Format("Mon_{0:D2}", i + 1));

                if (go == null)
                {
                    continue;
                }

                m_MaterialRoot.Add(go);
            }
        }

        for (int i = 0; i < pkt.MaterialPet.Count; i++)
        {
            CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(pkt.MaterialPet[i].PetIndex);
            // Material i attaches to root i, so packet order decides the slot; these models are
            // scaled to 15 rather than 1.
            Character create = GameObjGenerator.Instance.generateCharacterUICamera(pkt.MaterialPet[i], null, property, true, UIAniSequence.m_CharacterViewCamera, m_MaterialRoot[i].transform, LayerMask.NameToLayer("CharacterLayer"));

            if (create == null)
            {
                continue;
            }

            create.transform.localPosition = Vector3.zero;
            create.transform.localScale = new Vector3(15f, 15f, 15f);
            create.transform.LookAt(UIAniSequence.m_CharacterViewCamera.transform.position);
            GameUtil.SetParticleScale(create.gameObject);

            create.gameObject.SetActive(false);

            m_MaterialPetCharacter.Add(create);
        }
    }

    public override void UIAnimationAction1()
    {
        base.UIAnimationAction1();
        m_MainPetCharacter.gameObject.SetActive(true);

    }

    public override void UIAnimationAction2()
    {
        base.UIAnimationAction2();

        if (m_MainPetCharacter != null)
        {
            Object.Destroy(m_MainPetCharacter.gameObject);
            m_MainPetCharacter = null;
        }

        // Destroys every material model still in the list and then empties it; entries already
        // removed by UIAnimationAction4 are no longer in it.
        foreach (Character create in m_MaterialPetCharacter)
        {
            if (create == null)
            {
                continue;
            }
            Object.Destroy(create.gameObject);
        }

        m_MaterialPetCharacter.Clear();
    }

    public override void UIAnimationAction3()
    {
        base.UIAnimationAction3();

        // When the slot has no spawned material, its anchor is hidden; otherwise the model is
        // shown with a star effect. Index advances in both cases.
        if (m_MaterialPetCharacter.Count <= Index)
        {
            m_MaterialRoot[Index].SetActive(false);
        }
        else
        {
            m_MaterialPetCharacter[Index].gameObject.SetActive(true);

            GameObject FlashAnimation = GameObjGenerator.Instance.GenerateEffect(m_MaterialRoot[Index], "FX_Fusion_Star_01", new Vector3(0f, 0f, 0f), LayerMask.NameToLayer("GameUI"));
        }

        Index++;
    }

    public override void UIAnimationAction4()
    {
        base.UIAnimationAction4();

        // Does nothing once the list is empty.
        if (m_MaterialPetCharacter.Count <= 0)
        {
            return;
        }

        // Each call drops the last material from the list and then fires the shot effect from the
        // main root.
        int LastIndex = m_MaterialPetCharacter.Count - 1;
        m_MaterialPetCharacter.RemoveAt(LastIndex);

		GameObject AirFlashAnimation = GameObjGenerator.Instance.GenerateEffect(m_MainPetRoot, "FX_Fusion_Shot_01", Vector3.zero, LayerMask.NameToLayer("GameUI"));

		// Divides by the length of the root's scale vector; a root scale of (1,1,1) has a
		// magnitude of about 1.73, so the effect shrinks to about 0.58 of its size.
		AirFlashAnimation.transform.localScale /= m_MainPetRoot.transform.localScale.magnitude;
    }
}
