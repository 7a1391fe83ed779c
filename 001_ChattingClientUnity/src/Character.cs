using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Reflection;

public class Character : MonoBehaviour
{	
	/// <summary>
	/// Name of the child transform that CameraTarget looks for first, and the name it gives to the
	/// child it creates when none exists.
	/// </summary>
	private const string CMMERA_TARGET_NAME = "CameraTarget";
	private const string CMMERA_TARGET_NAME2 = "CameraTarget2";

	/// <summary>
	/// Bone names that CreatePartsTransform compares, by exact string match, against every child
	/// Transform name to find each equipment socket's bone.
	/// </summary>
	private const string m_parts_righthand = "Bip001 R Hand";
	private const string m_parts_lefthand = "Bip001 L Hand";
	private const string m_parts_wing = "wing";
	private const string m_parts_protect = "protect";
	// 펫 무기
	private const string m_parts_lweapon = "L_Weapon";
	private const string m_parts_rweapon = "R_Weapon";

	/// <summary>
	/// Set by the first Initilize call so that later calls return at once and do not register the
	/// state machine a second time.
	/// </summary>
	private bool m_isinitial = false;

	public float attacktremp = 0;
	/// <summary>
	/// Encrypts the float stats (critical, agility, attack speed, move speed, HP recover), which
	/// are kept only as strings and parsed back with float.Parse on every read.
	/// </summary>
	private ENG_Encryption		m_cryption = new ENG_Encryption("KEY_HERE");
	private string				m_attackspeedStr;
	private string				m_movespeedStr;

	private List<DamageNumberController>	m_damagelabelList = new List<DamageNumberController>();
	public List<DamageNumberController> DamageLabelList
	{
		get { return m_damagelabelList; }
		set { m_damagelabelList = value; }
	}

	/// <summary>
	/// 장비 관련 속성 
	/// </summary>
	private List<MasterItemsProperty>		m_equipList;
	/// <summary>
	/// The getter creates an empty list on demand, so assigning null here only lasts until the next
	/// read. The Chrdatainfo setter fills the list with up to five master item properties.
	/// </summary>
	public List<MasterItemsProperty> EquipList
	{
		get
		{
			if( null == m_equipList ) {
				m_equipList = new List<MasterItemsProperty>();
			}
			return m_equipList;
		}
		set
		{
			m_equipList = value;
		}
	}

	// 서버로부터 받은 아이템 상태 정보 초기화
	private List<ItemInfo>					m_EquipInfoList;
	/// <summary>
	/// Lazily created like EquipList. The Chrdatainfo setter fills it with the equipped ItemInfo
	/// entries whose Index is non-zero, and the parameterless ResetEquipAttributeItem sums stats
	/// from it.
	/// </summary>
	public List<ItemInfo> EquipInfoList
	{
		get
		{
			if( m_EquipInfoList == null )
				m_EquipInfoList = new List<ItemInfo>();
			return m_EquipInfoList;
		}
		set
		{
			m_EquipInfoList = value;
		}
	}

	private bool							m_isBot = false;
	public bool IsBot
	{
		get { return m_isBot; }
		set { m_isBot = value; }
	}
	
	/// <summary>
	/// Two alternative stores for equipment attribute points, indexed by ItemAttribute_Type and
	/// holding thousandths. The SecureValueInt array exists only after InitSecure has run for a
	/// secure character; until then every read and write goes to the plain int array.
	/// </summary>
	private SecureValueInt[]				m_itemAttributeEnchantPoint;
	private int[]							m_fitemAttributeEnchantPoint = new int[(int)ItemAttribute_Type.ATTRIBUTE_MAX];

	private bool							m_secureCharacter = false;
	
	/// <summary>
	/// 장비 관련 속성 
	/// </summary>
	private float GetItemAttributeEnchantPoint(int type)
	{
		// The secure array takes priority once it exists, so values written to the plain array
		// before InitSecure are no longer read; InitSecure starts every secure slot at zero.
		if(m_itemAttributeEnchantPoint == null)
		{
			return m_fitemAttributeEnchantPoint[type];
		}

		return (int)m_itemAttributeEnchantPoint[type];
	}

	/// <summary>
	/// Writes to whichever store is active, following the same null test as the getter so reads and
	/// writes always stay on the same array.
	/// </summary>
	private void SetItemAttributeEnchantPoint(int type, int val)
	{
		if(m_itemAttributeEnchantPoint == null)
			m_fitemAttributeEnchantPoint[type] = val;
		else
			m_itemAttributeEnchantPoint[type].SetValue(val);
	}
	
	/// <summary>
	/// Converts stored thousandths back to a float: a stored 1500 reads as 1.5.
	/// </summary>
	private float GetItemAttributeEnchantPointTotal(int type)
	{
		return (GetItemAttributeEnchantPoint(type) / 1000.0f);
	}
	
	/// <summary>
	/// Truncates to thousandths before storing: 2.3456 becomes 2345 and reads back as 2.345;
	/// negative values truncate toward zero.
	/// </summary>
	private void SetItemAttributeEnchantPointTotal(int type, float val)
	{
		SetItemAttributeEnchantPoint(type, (int)(val * 1000.0f));
	}
	
	/// <summary>
	/// Every assignment runs InitSecure. Setting true again rebuilds the attribute array with zeros
	/// and reinitialises the HP and MP properties; setting false leaves any secure array that
	/// already exists in use.
	/// </summary>
	public bool SecureCharacter
	{
		get { return m_secureCharacter; }
		set
		{
			m_secureCharacter = value;
			InitSecure();
		}
	}
	
	private ImageNumber m_imageEffect = null;
	
	public ImageNumber ImageEffect
	{
		get { return m_imageEffect; }
		set
		{
			m_imageEffect = value;
		}
	}
	
	private bool m_notdeadCharacter = false;
	
	public bool NotDeadCharacter
	{
		get { return m_notdeadCharacter; }
		set
		{
			m_notdeadCharacter = value;
		}
	}
	
	private bool m_cameraskilleffectCharacter = false;
	
	public bool CameraSkillEffectCharacter
	{
		get { return m_cameraskilleffectCharacter; }
		set
		{
			m_cameraskilleffectCharacter = value;
		}
	}

	/// <summary>
	/// Reads the SecureValueInt that Awake creates and OnDestroy frees, or m_attPoint when that
	/// wrapper is gone; the AttPoint setter writes both so they agree.
	/// </summary>
	public int CharacterAttPoint
	{
		get
		{
			int attpoint;
			if (secAttPoint != null)
				attpoint = (int)secAttPoint;
			else
				attpoint = m_attPoint;
			return attpoint;
		}
	}

	/// <summary>
	/// The getter returns the full combat value, but the setter stores only the base, so reading
	/// AttPoint, scaling it and writing it back (as the Init*Balance methods do) folds every
	/// current bonus into the new base.
	/// </summary>
	public int AttPoint
	{
		get
		{
			int charatt = CharacterAttPoint;
			// Example: base 1000 with an Attack_Rate total of 10 adds 1000*10/100 = 100; an Attack
			// attribute of 50 at balance rate 1.0 adds 50; with no revise properties or Attack
			// condition the sum is 1150. The balance rate scales only the item Attack term, not
			// the base.
			float attvalue = charatt + GetAttributRate(charatt, GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.Attack_Rate))
				+ GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.Attack) * m_balanceattRate
				+ (m_pvpwinsProperty == null ? 0 : m_pvpwinsProperty.AddAttack)
				+ (m_petbattlewinsProperty == null ? 0 : m_petbattlewinsProperty.AddAttack)
				+ GetDamageConditonValue(DamageAction.Attack);

			// The ATT_RATE condition is applied to the whole additive sum, before the seizer
			// multiplier and the pet-battle factor.
			if (IsDamageAction(DamageAction.ATT_RATE) == true)
			{
				float tempRate = GetDamageConditonValue(DamageAction.ATT_RATE);
				attvalue = GameUtil.GetDamageConditionRateValue(attvalue, tempRate);
			}

			// m_seizerAttackPer stays 1.0 unless the SeizerTeamType setter loaded mission
			// multipliers.
			attvalue *= m_seizerAttackPer;

			// Outside pet battle the result is truncated here. In pet battle the factor depends on
			// whether this character is a pet (m_petProperty set by the Property setter) or a
			// regular character.
			if (m_petbattlewinsProperty == null)
				return (int)attvalue;

			return (int)(attvalue * (m_petProperty == null ? m_petbattlewinsProperty.AttackCharacterPer : m_petbattlewinsProperty.AttackPetPer));
		}
		set
		{
			if (secAttPoint != null)
				secAttPoint.SetValue(value);
			m_attPoint = value;
		}
	}

	/// <summary>
	/// Returns the HP snapshot that the Hero setter takes from SelectChrInfo, or 0 for any
	/// character whose Hero setter never created it.
	/// </summary>
	public int MAXHP()
	{
		if (secMAXHP == null)
			return 0;
		return (int)secMAXHP;
	}

	public int MAXMP()
	{
		if (secMAXMP == null)
			return 0;
		return (int)secMAXMP;
	}

	/// <summary>
	/// Same storage rule as CharacterAttPoint, reading secDefPoint when it exists and m_defPoint
	/// otherwise.
	/// </summary>
	public int CharacterDefPoint
	{
		get
		{
			int defpoint;
			if (secDefPoint != null)
				defpoint = (int)secDefPoint;
			else
				defpoint = m_defPoint;
			return defpoint;
		}
	}

	/// <summary>
	/// Built like AttPoint but without a seizer multiplier; the balance rate scales only the item
	/// Defend term, and the setter again stores just the base.
	/// </summary>
	public int DefPoint
	{
		get
		{
			int chardef = CharacterDefPoint;
			float defvalue = chardef + GetAttributRate(chardef, GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.Defend_Rate))
				+ GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.Defend) * m_balancedefRate
				+ (m_pvpwinsProperty == null ? 0 : m_pvpwinsProperty.AddDefence)
				+ (m_petbattlewinsProperty == null ? 0 : m_petbattlewinsProperty.AddDefence)
				+ GetDamageConditonValue(DamageAction.Defence);

			if (IsDamageAction(DamageAction.DEF_RATE) == true)
				defvalue = GameUtil.GetDamageConditionRateValue(defvalue, GetDamageConditonValue(DamageAction.DEF_RATE));

			if (m_petbattlewinsProperty == null)
				return (int)defvalue;

			return (int)(defvalue * (m_petProperty == null ? m_petbattlewinsProperty.DefenceCharacterPer : m_petbattlewinsProperty.DefencePetPer));
		}
		set
		{
			if (secDefPoint != null)
				secDefPoint.SetValue(value);
			m_defPoint = value;
		}
	}

	/// <summary>
	/// Multiplier for damage in pet battle: 1.0 outside it, otherwise the pet or character factor
	/// of the current win-revise property.
	/// </summary>
	public float GetPetBattleDamageRate()
	{
		if (m_petbattlewinsProperty == null)
			return 1.0f;

		return m_petProperty == null ? m_petbattlewinsProperty.DamageCharacterPer : m_petbattlewinsProperty.DamagePetPer;
	}

	/// <summary>
	/// Stored only as encrypted text, so each read decrypts and parses; the setter round-trips
	/// through ToString.
	/// </summary>
	public float CharacterCritical
	{
		get { return float.Parse(m_cryption.Decrypt(m_criticalStr)); }
		set { m_criticalStr = m_cryption.Encrypt(value.ToString()); }
	}

	/// <summary>
	/// Sum of the base, both revise bonuses, the Critical_Rate attribute total and the CRITICAL
	/// condition value; unlike AttPoint there is no rate step or multiplier.
	/// </summary>
	public float Critical
	{
		get
		{
			return CharacterCritical
				+ (m_pvpwinsProperty == null ? 0.0f : m_pvpwinsProperty.AddCritical)
				+ (m_petbattlewinsProperty == null ? 0.0f : m_petbattlewinsProperty.AddCritical)
				+ GetEquipAttributeEnchantPoint(ItemAttribute_Type.Critical_Rate)
				+ GetDamageConditonValue(DamageAction.CRITICAL);
		}
	}

	public float CharacterAgility
	{
		get { return float.Parse(m_cryption.Decrypt(m_agilityStr)); }
		set { m_agilityStr = m_cryption.Encrypt(value.ToString()); }
	}

	public float Agility
	{
		get
		{
			return CharacterAgility
				+ (m_pvpwinsProperty == null ? 0.0f : m_pvpwinsProperty.AddAgility)
				+ (m_petbattlewinsProperty == null ? 0.0f : m_petbattlewinsProperty.AddAgility)
				+ GetEquipAttributeEnchantPoint(ItemAttribute_Type.Evasion_Rate)
				+ GetDamageConditonValue(DamageAction.AGILITY);
		}
	}

	public float CharacterAttackSpeed
	{
		get { return float.Parse(m_cryption.Decrypt(m_attackspeedStr)); }
		set { m_attackspeedStr = m_cryption.Encrypt(value.ToString()); }
	}

	/// <summary>
	/// The Attack_Speed attribute is added as a flat amount to the base attack speed.
	/// </summary>
	public float AttackSpeed
	{
		get { return CharacterAttackSpeed + GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack_Speed); }
	}

	public float CharacterMoveSpeed
	{
		get { return float.Parse(m_cryption.Decrypt(m_movespeedStr)); }
		set { m_movespeedStr = m_cryption.Encrypt(value.ToString()); }
	}

	/// <summary>
	/// Move_Speed is treated here as a fraction of the base: base 5 with an attribute of 0.2 gives
	/// 5 + 5*0.2 = 6. AdjustAllStateDelegate copies this value into the nav agent.
	/// </summary>
	public float MoveSpeed
	{
		get { return CharacterMoveSpeed + CharacterMoveSpeed * GetEquipAttributeEnchantPoint(ItemAttribute_Type.Move_Speed); }
	}

	public float CharacterRecover
	{
		get { return float.Parse(m_cryption.Decrypt(m_hprecoverStr)); }
		set { m_hprecoverStr = m_cryption.Encrypt(value.ToString()); }
	}

	/// <summary>
	/// Adds the HP_RECOVER attribute total as a flat amount to the decrypted base.
	/// </summary>
	public float HPRecover
	{
		get { return CharacterRecover + GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.HP_RECOVER); }
	}

	public EquipSet EquipSetList
	{
		get { return m_equipset; }
		set { m_equipset = value; }
	}

	public AIControlState AIControl
	{
		get { return m_AIControl; }
	}

	// Character Property!
	public CharacterProperty m_characterproperty;
	/// <summary>
	/// Looked up from PetTable by the character ID in the Property setter; when it is non-null the
	/// character uses pet base stats and the pet-side pet-battle factors.
	/// </summary>
	private PetProperty         m_petProperty = null;
	/// <summary>
	/// Own values (m_HP, m_maxHP, m_MP, m_maxMP) and displayed totals (m_Total*) are separate
	/// properties. The HP and MP setters write both, while the HP gauge subscribes to the Total
	/// ones through the HPGauge setter.
	/// </summary>
	public DelegateSecrueProperty<int> m_maxHP			= new DelegateSecrueProperty<int>();
	public DelegateSecrueProperty<int> m_HP				= new DelegateSecrueProperty<int>();
	public DelegateSecrueProperty<int> m_maxMP			= new DelegateSecrueProperty<int>();
	public DelegateSecrueProperty<int> m_MP				= new DelegateSecrueProperty<int>();
	public DelegateSecrueProperty<int> m_TotalMaxHP 	= new DelegateSecrueProperty<int>();
	public DelegateSecrueProperty<int> m_TotalHP		= new DelegateSecrueProperty<int>();
	public DelegateSecrueProperty<int> m_TotalMaxMP 	= new DelegateSecrueProperty<int>();
	public DelegateSecrueProperty<int> m_TotalMP		= new DelegateSecrueProperty<int>();
	/// <summary>
	/// Snapshot of attack, defence and the decimal stats taken by InitAdjustPoint, read through
	/// GetAdjustPoint and freed in OnDestroy.
	/// </summary>
	private Dictionary<AdjustSecure, SecureValueInt>	m_adjustsecureList = new Dictionary<AdjustSecure, SecureValueInt>();
	private int										m_attPoint;
	private SecureValueInt							secAttPoint = null;
	private int										m_defPoint;
	private SecureValueInt							secDefPoint = null;
	private SecureValueInt							secMAXHP = null;
	private SecureValueInt							secMAXMP = null;
	private string									m_criticalStr;
	private string 									m_agilityStr;
	private string									m_hprecoverStr;
	private int										m_killcount;
	private SecureValueInt							secKillcount = null;
	public bool 									IsNPC = false;
	private EquipSet							    m_equipset = new EquipSet();

	private statMiniBoard       m_hpGauge                       = null;
	public StateMachine	m_stmachine;
	private MoveMachine         m_movemachine;
	private AIControlState      m_AIControl;
	private Character           m_target                        = null;
	private Character           m_triggertarget                 = null;
	private Character           m_criminal                      = null;
	private Character           m_oldcriminal                   = null;
	public AIInCombat          m_aicombat                      = null;
	public NavMeshAgent m_navAgent;		
	private Character           m_Victim;
	private bool 				mantalcrash							= false;
	
	/// <summary>
	/// A two-slot skill queue: currentskillAttackStyle is the skill in use and skillAttackStyle the
	/// one waiting behind it; SetSkill moves entries between them.
	/// </summary>
	private SkillProperty currentskillAttackStyle                 = null;
	private bool				m_inautoSkill								= false;
	private SkillProperty skillAttackStyle                        = null;
	private UnityEngine.Object	currentskillOwnedObject					= null;
	private UnityEngine.Object	skillOwnedObject						= null;
	public int	  AnimationKey { get; set; }

	/// <summary>
	/// 스냅샷 (PK 당시 유저 정보 저장)
	/// </summary>
	/// <value>The snap shot.</value>
	#region SnapShot
	public string SnapShot
	{
		get { return m_snapShot; }
		set { m_snapShot = value; }
	}
	private string m_snapShot = string.Empty;
	#endregion
	
	private CharacterDataInfo                   m_chrdatainfo;
	private SkinnedMeshRenderer m_skinmeshRenderer      = null;
	/// <summary>
	/// Cached on the first non-null result. The search runs under MyBaseTrans when that child
	/// exists, and MyBaseTrans reads Property.AnimName, so Property must be set before the first
	/// read.
	/// </summary>
	public  SkinnedMeshRenderer SkinMeshRenderer
	{
		get
		{
			if (m_skinmeshRenderer == null)
			{
				if(MyBaseTrans == null)
					m_skinmeshRenderer = this.gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
				else
					m_skinmeshRenderer = MyBaseTrans.GetComponentInChildren<SkinnedMeshRenderer>();
			}
			return m_skinmeshRenderer;
		}
	}

	private SkinnedMeshRenderer[] m_skinmeshRendererList = null;
	/// <summary>
	/// Collects every skinned mesh under the whole object once; renderers added later are not in
	/// the cached array.
	/// </summary>
	public  SkinnedMeshRenderer[] SkinMeshRendererList
	{
		get
		{
			if (m_skinmeshRendererList == null)
			{
				m_skinmeshRendererList = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
			}
			return m_skinmeshRendererList;
		}
	}
	
	private Renderer[]                  m_rendererList      = null;
	/// <summary>
	/// Cached once, from MyBaseTrans when present, so renderers attached after the first read are
	/// not included and get no outline.
	/// </summary>
	public  Renderer[]  RendererList
	{
		get
		{
			if (m_rendererList == null)
			{
				if(MyBaseTrans == null)
					m_rendererList = this.gameObject.GetComponentsInChildren<Renderer>();
				else
					m_rendererList = MyBaseTrans.GetComponentsInChildren<Renderer>();
			}
			return m_rendererList;
		}
	}

	private List<Material>              m_outlinematerialList = null;
	/// <summary>
	/// Built once from RendererList, skipping null renderers, names containing "shadow" and
	/// particle renderers. Renderer.materials gives this renderer its own material instances, so
	/// shader swaps affect only this character.
	/// </summary>
	public  List<Material>  OutLineMaterialList
	{
		get
		{
			if (m_outlinematerialList == null)
			{
					m_outlinematerialList = new List<Material>();
					foreach(Renderer r in RendererList)
					{
						if(r == null || r.name.Contains("shadow"))
							continue;

						ParticleSystemRenderer pr = r as ParticleSystemRenderer;
						if(pr != null)
							continue;

						foreach(Material mat in r.materials)
						{
							m_outlinematerialList.Add(mat);
						}
					}
			}
			return m_outlinematerialList;
		}
	}
	
	private Transform                   m_bipadObject       = null;
	/// <summary>
	/// Looks under the skinned mesh's parent for either NewChrAni bip name and falls back to the
	/// character's own transform, so the result is never null once SkinMeshRenderer exists.
	/// </summary>
	public Transform  BipadObject
	{
		get
		{
			if (m_bipadObject == null)
			{
				m_bipadObject = SkinMeshRenderer.transform.parent.FindChild(NewChrAni.BIPAD_STRING);
				if(m_bipadObject == null)
					m_bipadObject = SkinMeshRenderer.transform.parent.FindChild(NewChrAni.BIPAD_STRING1);
				
				if(m_bipadObject == null)
					m_bipadObject = MyTransform;
			}
			return m_bipadObject;
		}
	}
	
	// DamageAdjust!
	private DamageAction                                    m_damageAction              = DamageAction.None;
	private Dictionary<DamageAction, float>                 m_damagetAdjustList         = new Dictionary<DamageAction, float>();
	public Dictionary<DamageAction, float> DamageAdjustlist
	{
		get { return m_damagetAdjustList; }
	}
	
	// AutoSkillAdjust! & Passive
	private DamageAction                                    m_defaulAction             = DamageAction.None;
	/// <summary>
	/// Passive and auto-skill layer, kept apart from the timed layer so each can be cleared on its
	/// own (RemoveDefaultDamageAction versus RemoveDamageAction).
	/// </summary>
	private Dictionary<DamageAction, float>                 m_defaultdamagetAdjustList  = new Dictionary<DamageAction, float>();
	public Dictionary<DamageAction, float> DefaultDamageAdjustList
	{
		get { return m_defaultdamagetAdjustList; }
	}
	
	/// <summary>
	/// Returns 0 unless the flag is set in either mask, then sums the entries of both layers.
	/// Example: ATT_RATE 10 from a timed effect plus 5 from a passive gives 15; a set flag with no
	/// dictionary entry gives 0.
	/// </summary>
	public float GetDamageConditonValue(DamageAction action)
	{
		if (IsDamageAction(action) == false)
			return 0.0f;
		
		float accumvalue = 0.0f;
		if (m_damagetAdjustList.ContainsKey(action))
			accumvalue += m_damagetAdjustList[action];
		
		if (m_defaultdamagetAdjustList.ContainsKey(action))
			accumvalue += m_defaultdamagetAdjustList[action];
		
		return accumvalue;
	}
	
	/// <summary>
	/// Adds or overwrites the timed value for one action key; it does not touch the flag mask.
	/// </summary>
	public void SetDamageConditionValue(DamageAction action, float val)
	{
		if (m_damagetAdjustList.ContainsKey(action) == false)
			m_damagetAdjustList.Add(action, val);
		else
			m_damagetAdjustList[action] = val;
		
	}
	
	public void SetDefaultDamageConditionValue(DamageAction action, float val)
	{
		if (m_defaultdamagetAdjustList.ContainsKey(action) == false)
			m_defaultdamagetAdjustList.Add(action, val);
		else
			m_defaultdamagetAdjustList[action] = val;
	}
	
	/// <summary>
	/// True if any bit of action is set in either layer, so a combined flag asks whether any of its
	/// parts is active.
	/// </summary>
	public bool IsDamageAction(DamageAction action)
	{
		return (((m_damageAction & action) != 0) || ((m_defaulAction & action) != 0));
	}
	
	public bool IsDefaultDamageAction(DamageAction action)
	{
		return ((m_defaulAction & action) == 0) ? false : true;
	}
	
	/// <summary>
	/// Sets only the flag bits, with no value and no notification, unlike the three-argument
	/// overload.
	/// </summary>
	public void SetDamageAction(DamageAction action, bool isdefault)
	{
		if (isdefault)
			SetDefaultDamageAction(action);
		else
			SetDamageAction(action);
	}
	
	/// <summary>
	/// Assignment replaces any earlier callback rather than combining with it.
	/// </summary>
	public SetDamageActionDelegate SetDamageAcitonFunc
	{
		set
		{
			m_SetDamageActionFunc = null;
			m_SetDamageActionFunc = value;
		}
	}
	
	public RemoveDamageActionDelegate RemoveDamageActionFunc
	{
		set
		{
			m_RemoveDamageActionFunc = null;
			m_RemoveDamageActionFunc = value;
		}
	}
	
	/// <summary>
	/// Flag-only helpers; the overloads below pair them with a value.
	/// </summary>
	private void SetDamageAction(DamageAction action)
	{
		m_damageAction |= action;
	}
	
	private void SetDefaultDamageAction(DamageAction action)
	{
		m_defaulAction |= action;
	}
	
	public delegate void SetDamageActionDelegate(Character chr, DamageAction action, bool isdefault);
	private SetDamageActionDelegate m_SetDamageActionFunc = null;
	public delegate void RemoveDamageActionDelegate(Character chr, DamageAction action, bool isdefault);
	private RemoveDamageActionDelegate m_RemoveDamageActionFunc = null;
	
	/// <summary>
	/// Records the flag and value in the chosen layer, then reports the change to the registered
	/// callback with the same isdefault flag.
	/// </summary>
	public void SetDamageAction(DamageAction action, float val, bool isdefault)
	{
		if (isdefault)
			SetDefaultDamageAction(action, val);
		else
			SetDamageAction(action, val);
		if (m_SetDamageActionFunc != null)
			m_SetDamageActionFunc(this, action, isdefault);
	}
	
	private void SetDefaultDamageAction(DamageAction action, float val)
	{
		SetDefaultDamageAction(action);
		SetDefaultDamageConditionValue(action, val);
	}
	
	private void SetDamageAction(DamageAction action, float val)
	{
		SetDamageAction(action);
		SetDamageConditionValue(action, val);
	}
	
	/// <summary>
	/// m_damageAction &amp; ~(m_damageAction &amp; action) clears exactly the bits of action: mask
	/// 0b0110 with action 0b0010 becomes 0b0100. Only the dictionary entry keyed by this exact
	/// action value is removed.
	/// </summary>
	public void RemoveDamageAction(DamageAction action)
	{
		m_damageAction &= ~(m_damageAction & action);
		m_damagetAdjustList.Remove(action);
		if (m_RemoveDamageActionFunc != null)
		{
			m_RemoveDamageActionFunc(this, action, false);
		}
	}
	
	public void RemoveDefaultDamageAction(DamageAction action)
	{
		m_defaulAction &= ~(m_defaulAction & action);
		m_defaultdamagetAdjustList.Remove(action);
		if (m_RemoveDamageActionFunc != null)
		{
			m_RemoveDamageActionFunc(this, action, true);
		}
	}
	
	/// <summary>
	/// Clears both layers and drops both callbacks, so anything registered through the delegate
	/// properties must be assigned again afterwards.
	/// </summary>
	public void ResetDamageAction()
	{
		m_damageAction = DamageAction.None;
		m_defaulAction = DamageAction.None;
		m_damagetAdjustList.Clear();
		m_defaultdamagetAdjustList.Clear();
		m_SetDamageActionFunc = null;
		m_RemoveDamageActionFunc = null;
	}
	
	/// <summary>
	/// Calls the condition component's OnDestroy itself before Destroy, then resets both layers.
	/// AdjustAllStateDelegate uses this to drop every condition before taking its snapshot.
	/// </summary>
	public void RemoveDamageAction()
	{
		DamageConditonState dmconState = this.gameObject.GetComponent<DamageConditonState>();
		if (dmconState != null)
		{
			dmconState.OnDestroy();
			Destroy(dmconState);
		}
		
		ResetDamageAction();
	}
	
	/// <summary>
	/// Does nothing when no DamageConditonState component is present; ActionBringSkill below
	/// follows the same rule.
	/// </summary>
	public void ActionReflection(Character target)
	{
		DamageConditonState dmconState = this.gameObject.GetComponent<DamageConditonState>();
		if (dmconState == null)
			return;
		
		dmconState.ActionReflection(target);
	}
	
	public void ActionBringSkill(Character target)
	{
		DamageConditonState dmconState = this.gameObject.GetComponent<DamageConditonState>();
		if (dmconState == null)
			return;
		
		dmconState.ActionBringSkill(target);
	}

	
	// Multi Target Skill!!!
	private Transform m_myTransform = null;
	/// <summary>
	/// Caches this.transform; Start also fills the cache directly.
	/// </summary>
	public Transform  MyTransform
	{
		get
		{
			if (m_myTransform == null)
				m_myTransform = this.transform;
			return m_myTransform;
		}
	}
	/// <summary>
	/// Damage light objects made by DamageLightEffect; entries become null once Unity destroys them
	/// and are pruned there.
	/// </summary>
	private List<GameObject> m_damagelightList = new List<GameObject>();

	private Dictionary<string, GameObject> m_effectobjList = new Dictionary<string, GameObject>();
	/// <summary>
	/// Objects collected here are destroyed and the list cleared by DestroyEffectObject.
	/// </summary>
	public List<GameObject> TargetObjList
	{
		get { return m_targetobjList; }
	}
	private List<GameObject> m_targetobjList = new List<GameObject>();

	private bool m_findcollider = false;
	private GameObject m_colliderObject = null;
	/// <summary>
	/// The lookup runs only once; m_findcollider is set before the check, so a character without a
	/// collider keeps returning null until ResetFindCollider is called.
	/// </summary>
	public GameObject  ColliderObject
	{
		get
		{
			if (m_findcollider == false)
			{
				m_findcollider = true;
				var objcollider = this.collider;
				if (objcollider == null)
					return null;
				
				m_colliderObject = objcollider.gameObject;
			}
			return m_colliderObject;
		}
	}

	/// <summary>
	/// Holds 0 until CapsuleColliderObject performs its lookup and copies the collider object's
	/// layer.
	/// </summary>
	private int m_colliderLayer = 0;
	public int ColliderLayer
	{
		get
		{
			return m_colliderLayer;
		}
	}

	/// <summary>
	/// Forces both collider getters to search again on their next read, for example after the
	/// character's colliders change.
	/// </summary>
	public void ResetFindCollider()
	{
		m_findcapsuleCollider = false;
		m_findcollider = false;
	}
	
	private bool m_findcapsuleCollider = false;
	private GameObject m_capsulecolliderObject = null;
	private CapsuleCollider m_capsuleCollider = null;
	/// <summary>
	/// The search runs once per reset. It records the collider layer on the way and returns null
	/// when there is no collider or it is not a CapsuleCollider.
	/// </summary>
	public GameObject  CapsuleColliderObject
	{
		get
		{
			if (m_findcapsuleCollider == false)
			{
				m_findcapsuleCollider = true;

				if(ColliderObject == null)
					return null;

				m_colliderLayer = ColliderObject.layer;

				if(m_capsuleCollider == null)
					m_capsuleCollider = ColliderObject.GetComponent<CapsuleCollider>();

				if(m_capsuleCollider == null)
					return null;

				m_capsulecolliderObject = m_capsuleCollider.gameObject;
			}
			return m_capsulecolliderObject;
		}
	}

	/// <summary>
	/// Unlike CapsuleColliderObject this does not test ColliderObject for null, so it needs a
	/// collider to exist.
	/// </summary>
	public CapsuleCollider CapsuleCollider
	{
		get
		{
			if(m_capsuleCollider == null)
				m_capsuleCollider = ColliderObject.GetComponent<CapsuleCollider>();

			return m_capsuleCollider;
		}
	}

	/// <summary>
	/// Skill cooldowns tick in LateUpdate, once per frame.
	/// </summary>
	private void LateUpdate()
	{
		UpdateSkillCoolTime();
	}

	public delegate void UpdateCoolTimeDelegate(float current, float max);
	public UpdateCoolTimeDelegate UpdateCoolTimeFunc;

	/// <summary>
	/// Needs the AI state from Initilize, and pauses while fights are stopped or the character is
	/// dead.
	/// </summary>
	private void UpdateSkillCoolTime()
	{
		if (m_AIControl == null)
			return;

		if (WorldManager.Instance.StopFight)
			return;

		if (IsDead)
			return;

		float maxcooltime = float.MinValue;
		float currentcooltime = float.MinValue;
		// A skill is picked when its current cooltime exceeds the running value, which after a
		// pick holds that skill's MaxCoolTime. A cooltime of 255 is never picked or decremented,
		// and other positive cooltimes drop by Time.deltaTime each frame and may end a little
		// below zero.
		foreach (AIControlState.SkillInfo info in m_AIControl.SkillList)
		{
			if (maxcooltime < info.CurrentCoolTime && info.CurrentCoolTime != 255.0f)
			{
				maxcooltime = info.MaxCoolTime;
				currentcooltime = info.CurrentCoolTime;
			}

			if (info.CurrentCoolTime > 0.0f && info.CurrentCoolTime != 255.0f)
				info.CurrentCoolTime -= Time.deltaTime;
		}

		// The callback receives the picked current and max values truncated to whole numbers; with
		// no pick both stay float.MinValue before the cast.
		if (UpdateCoolTimeFunc != null)
			UpdateCoolTimeFunc((int)currentcooltime, (int)maxcooltime);
	}

	/// <summary>
	/// Table resist rate plus the PhysicalResist condition value; KnocDownkBackResistRate adds the
	/// same condition to the knock-down rate.
	/// </summary>
	public float KnockBackResistRate()
	{
		float rate = Property.KnockBackResistRate;
		rate += GetDamageConditonValue(DamageAction.PhysicalResist);
		return rate;
	}

	public float KnocDownkBackResistRate()
	{
		float rate = Property.KnockDownResistRate;
		rate += GetDamageConditonValue(DamageAction.PhysicalResist);
		return rate;
	}
	
	/// <summary>
	/// Builds socket entries in Start, after Awake; AttachItem and ReserchAttachItem also build
	/// them on demand when the table is still empty.
	/// </summary>
	private void Start()
	{
		// 컴포넌트들을 가져온다.
		this.MoveMachine = this.GetComponent<MoveMachine>();

		CreatePartsTransform();

		m_myTransform = this.transform;
	}

	private Shader m_oldShader = null;
	public Shader OldShader
	{ 
		get { return m_oldShader; }
	}
	
	/// <summary>
	/// Creates the kill, attack and defence wrappers so that their setters write through from the
	/// start; secMAXHP and secMAXMP are created only by the Hero setter.
	/// </summary>
	private void Awake()
	{
		secKillcount = new SecureValueInt(0);

		secAttPoint = new SecureValueInt(0);
		secDefPoint = new SecureValueInt(0);

		for(int i = 0; i < (int)ItemAttribute_Type.ATTRIBUTE_MAX; ++i)
			m_fitemAttributeEnchantPoint[i] = 0;

		LoadOutLineShader();
	}

	/// <summary>
	/// Records the skinned mesh's original shader only on the first call, so repeated outline calls
	/// keep the true original for ResetShader.
	/// </summary>
	private void SetShader()
	{
		if (SkinMeshRenderer == null || m_oldShader != null)
			return;
		
		m_oldShader = SkinMeshRenderer.material.shader;
	}
	
	/// <summary>
	/// Restores the recorded shader on every outline material and stops the damage flash. It does
	/// nothing for the hero or when no original shader was recorded.
	/// </summary>
	public void ResetShader()
	{
		if (OutLineMaterialList.Count <= 0)
			return;

		if (m_oldShader == null)
			return;

		if (Hero)
			return;

		foreach (Material mat in OutLineMaterialList)
		{
			mat.shader = m_oldShader;
		}
		m_outlinePlay = false;
		StopCoroutine("DamageColor");
	}
	
	public void SetOutLineShader()
	{
		SetOutLineShader(Color.red);
	}
	
	/// <summary>
	/// Shared by all characters and found by name once; Awake triggers the load so later outline
	/// calls do not search.
	/// </summary>
	private static Shader m_outlineShader = null;
	private static Shader OutlineShader
	{
		get
		{
			if (m_outlineShader == null)
				LoadOutLineShader();
			
			return m_outlineShader;
		}
	}
	
	private static void LoadOutLineShader()
	{
		if (m_outlineShader != null)
			return;
		
		m_outlineShader = Shader.Find("Mobile/DiffuseOutline");
	}
	
	public void SetOutLineShader(Color color)
	{
		SetOutLineShader(color, 0.002f);
	}
	
	/// <summary>
	/// The line width defaults to 0.002 through the shorter overloads. Setting m_outlinePlay is
	/// what allows StartDamageColor to flash.
	/// </summary>
	public void SetOutLineShader(Color color, float line)
	{
		if (OutLineMaterialList.Count <= 0)
			return;
		
		SetShader();
		
		m_outlineColor = color;
		foreach (Material mat in OutLineMaterialList)
		{
			mat.shader = OutlineShader;
			mat.SetColor("_OutlineColor", color);
			mat.SetFloat("_Outline", line);
		}
		m_outlinePlay = true;
	}
	
	private bool m_outlinePlay = false;
	private Color m_outlineColor = Color.red;
	/// <summary>
	/// Flashes only while an outline is active and never on party members. Stopping first keeps
	/// overlapping hits from running two flashes at once.
	/// </summary>
	public void StartDamageColor()
	{
		if (!m_outlinePlay)
			return;
		
		if (PartyMember == true)
			return;
		
		StopCoroutine("DamageColor");
		StartCoroutine("DamageColor", OutLineMaterialList);
	}
	
	/// <summary>
	/// Tints every outline material with the outline colour, then sets _Color to white 0.3 seconds
	/// later.
	/// </summary>
	private IEnumerator DamageColor(List<Material> list)
	{
		foreach (Material mat in list)
		{
			mat.	SetColor("_Color", m_outlineColor);
		}
		yield return new WaitForSeconds(0.3f);
		foreach (Material mat in list)
		{
			mat.SetColor("_Color", Color.white);
		}
	}

	/// <summary>
	/// Does nothing unless SecureCharacter is true. It allocates one zeroed wrapper per attribute
	/// and switches the eight HP and MP properties into their secure mode.
	/// </summary>
	private void InitSecure()
	{
		if (SecureCharacter == false)
			return;

		m_itemAttributeEnchantPoint = new SecureValueInt[(int)ItemAttribute_Type.ATTRIBUTE_MAX];
		for (int i = 0; i < m_itemAttributeEnchantPoint.Length; i++)
			m_itemAttributeEnchantPoint[i] = new SecureValueInt(0);

		m_maxHP.InitSecrue();
		m_HP.InitSecrue();
		m_maxMP.InitSecrue();
		m_MP.InitSecrue();
		m_TotalMaxHP.InitSecrue();
		m_TotalHP.InitSecrue();		
		m_TotalMaxMP.InitSecrue();
		m_TotalMP.InitSecrue();
	}

	/// <summary>
	/// Frees every SecureValueInt the component owns, then destroys the objects it created: the HP
	/// gauge, the quest navigation object, damage lights and effect objects. It also releases the
	/// mouse target mark if this character was picked.
	/// </summary>
	private void OnDestroy()
	{		
		if (m_itemAttributeEnchantPoint != null) {
			for (int i = 0; i < m_itemAttributeEnchantPoint.Length; i++) {
				if( null != m_itemAttributeEnchantPoint[i] ) {
					m_itemAttributeEnchantPoint[i].Free();
					m_itemAttributeEnchantPoint[i] = null;
				}
			}
			m_itemAttributeEnchantPoint = null;
		}

		if (secKillcount != null)
		{
			secKillcount.Free();
			secKillcount = null;
		}
		
		if (secAttPoint != null)
		{
			secAttPoint.Free();
			secAttPoint = null;
		}
		
		if (secDefPoint != null)
		{
			secDefPoint.Free();
			secDefPoint = null;
		}
		
		// HP, MP 관련 Component
		if (secMAXHP != null)
		{
			secMAXHP.Free();
			secMAXHP = null;
		}

		if (secMAXMP != null)
		{
			secMAXMP.Free();
			secMAXMP = null;
		}

		foreach (SecureValueInt val in m_adjustsecureList.Values)
		{
			val.Free();
		}
		m_adjustsecureList.Clear();
		
		
		if (HPGauge != null)
			Destroy(HPGauge.gameObject);

		if (MouseInput.Instance != null && MouseInput.Instance.PickObj == this)
		{
			MouseInput.Instance.ReleaseTargetMark();
		}

		if (m_questnavComponent != null)
		{
			Destroy(m_questnavComponent.gameObject);
			m_questnavComponent = null;
		}

		foreach (GameObject go in m_damagelightList)
		{
			if (go == null)
				continue;
			Destroy(go);
		}
		m_damagelightList.Clear();

		DestroyEffectObject();
	}

	public statMiniBoard HPGauge
	{
		get { return m_hpGauge; }
		// Null removes the current gauge's TotalHP callbacks and destroys its object. Unity's
		// == null then reports the destroyed gauge as null. A new gauge moves the TotalHP
		// callbacks from the old gauge to itself.
		set
		{
			if (null == value)
			{
				if (m_hpGauge != null)
				{
					TotalMaxHPDelegate.RemoveCallback(new ValueCallback<int>(m_hpGauge.SetMaxValue));
					TotalHPDelegate.RemoveCallback(new ValueCallback<int>(m_hpGauge.SetValue));
					Destroy(m_hpGauge.gameObject);
				}
				return;
			}

			if (m_hpGauge != null)
			{
				TotalMaxHPDelegate.RemoveCallback(new ValueCallback<int>(m_hpGauge.SetMaxValue));
				TotalHPDelegate.RemoveCallback(new ValueCallback<int>(m_hpGauge.SetValue));
			}

			TotalMaxHPDelegate.AddCallback(new ValueCallback<int>(value.SetMaxValue));
			TotalHPDelegate.AddCallback(new ValueCallback<int>(value.SetValue));
			m_hpGauge = value;
		}
	}

	/// <summary>
	/// HP포지션을 설정한다
	/// </summary>
	/// <param name="myteam">If set to <c>true</c> myteam.</param>
	/// <param name="isboss">If set to <c>true</c> isboss.</param>
	public void SetHPInfoBar(bool myteam, bool isboss)
	{
		// The boss scale is applied after the one-argument overload has chosen the hero or default
		// scale, so it overrides that choice.
		SetHPInfoBar(myteam);

		if (isboss)
			HPGauge.SetBossScale();
	}

	/// <summary>
	/// Skipped for dead characters. The first call takes a board from ResourceManager and sets its
	/// Owner and Initialize before assigning HPGauge, whose setter then hooks the board to TotalHP
	/// and TotalMaxHP.
	/// </summary>
	public void SetHPInfoBar(bool myteam)
	{
		if (IsDead == true)
		{
			return;
		}

		if (HPGauge == null)
		{
			statMiniBoard board = ResourceManager.Instance.getMiniHpBoard();
			board.Owner = this;
			board.Initialize();
			HPGauge = board;
		}

		if(myteam)
			HPGauge.color = GameUtil.MYTEAM_GAUGE_COLOR;
		else
			HPGauge.color = GameUtil.OTHERTEAM_GAUGE_COLOR;


		if (WorldManager.Instance.MainCharacter == this)
			HPGauge.SetHeroScale();
		else
			HPGauge.SetDefaultScale();
	}

	/// <summary>
	/// Runs once per component. m_stmachine must already be assigned, because the character states
	/// are registered on it before the AI control state is added and enabled.
	/// </summary>
	public void Initilize()
	{
		if (m_isinitial)
			return;
		
		m_isinitial = true;
		m_navAgent = this.gameObject.GetComponent<NavMeshAgent>();

		//navMesh관련 세팅
		if (m_navAgent != null )
		{
			// Rotation is left to the character's own code, automatic repathing is off, and an
			// acceleration of 1000 makes the agent reach full speed almost at once.
			m_navAgent.updateRotation = false;
			m_navAgent.autoRepath = false;
			m_navAgent.acceleration = 1000;
			this.rigidbody.maxAngularVelocity = 1000.0f;

			m_navAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
		}
		this.MoveMachine = this.GetComponent<MoveMachine>();
		if( this.MoveMachine != null )
			this.MoveMachine.owner = this;
		m_stmachine.RegisterState();
		m_stmachine.EnableDefaultState(StateGroupType.Character);
		// register AI State
		m_AIControl = Machine.AddState(StateGroupType.AI, StateType.AI_Control, typeof(AIControlState)) as AIControlState;

		m_AIControl.Machine.Owner = this;

		Machine.EnableDefaultState(StateGroupType.AI);

		RunState runState = Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
		if (m_characterproperty != null && m_navAgent != null && runState != null)
		{
			// Adds the Move_Speed attribute as a flat amount to the table speed;
			// AdjustAllStateDelegate later replaces this with MoveSpeed, which scales instead.
			m_navAgent.speed = m_characterproperty.Speed + this.GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.Move_Speed);
			runState.DefaultSpeed = m_navAgent.speed;
		}
	}

	/// <summary>
	/// MaxHP is read as the computed total and written back as the base, so each call adds the
	/// level bonus again on top of everything; attack and defence are instead rebuilt from Property
	/// plus one level bonus.
	/// </summary>
	public void InitPetStatus(ushort level)
	{
		MaxHP += m_petProperty == null ? 0 : PetTable.GetAddHP(m_petProperty, (int)level);
		MaxMP += m_petProperty == null ? 0 : PetTable.GetAddMP(m_petProperty, (int)level);
		HP = MaxHP;
		MP = MaxMP;

		m_attPoint = Property.Attack + (m_petProperty == null ? 0 : PetTable.GetAddAttack(m_petProperty, (int)level));
		if (secAttPoint != null)
			secAttPoint.SetValue(m_attPoint);

		m_defPoint = Property.Defence + (m_petProperty == null ? 0 : PetTable.GetAddDefence(m_petProperty, (int)level));
		if (secDefPoint != null)
			secDefPoint.SetValue(m_defPoint);
	}

	/// <summary>
	/// Returns 0 when no skill is active, and SkillAnimationKey below falls back to key 1 in the
	/// same case.
	/// </summary>
	public float GetSkillSummonerLifeTime
	{
		get
		{
			if( currentskillAttackStyle != null )
				return currentskillAttackStyle.summontime;
			return 0;
		}
	}

	public int SkillAnimationKey{
		get
		{
			if( currentskillAttackStyle == null )
				return 1;
			return AnimationTable.GetAnimationKey(currentskillAttackStyle.animation);
		}
	}
	
	public bool InSkill{
		get
		{
			if( currentskillAttackStyle != null ) return true;
			return false;
		}
	}

	public SkillProperty Skill
	{
		get { return currentskillAttackStyle; }
	}

	public UnityEngine.Object SkillOwned
	{
		get { return currentskillOwnedObject; }
	}

	// In My Character, move of animation to pause (AddEvent) Funciton!
	private AnimationCallback m_myanimationCallBack = null;
	public AnimationCallback MyAnimationCallBack
	{
		get
		{
			if(m_myanimationCallBack == null)
				m_myanimationCallBack = GetComponentInChildren<AnimationCallback>();

			return m_myanimationCallBack;
		}
    }
	
	/// <summary>
	/// Two-slot queue. Example: SetSkill(A) with nothing active makes A current; SetSkill(B) queues
	/// B; SetSkill(null) promotes B and empties the queue; a further SetSkill(null) leaves no
	/// skill. A third skill while one is queued replaces the queued one.
	/// </summary>
	public void SetSkill(SkillProperty skill, UnityEngine.Object Owned)
	{			
		if (skill == null)
		{
			currentskillAttackStyle = skillAttackStyle;
			currentskillOwnedObject = skillOwnedObject;
			skillAttackStyle = null;
			skillOwnedObject = null;
			return;
		}
		
		if (currentskillAttackStyle == null)
		{
			currentskillAttackStyle = skill;
			currentskillOwnedObject = Owned;
		}
		else
		{
			skillAttackStyle = skill;
			skillOwnedObject = Owned;
		}		
	}
	
	/// <summary>
	/// Clears both skill slots and the auto-skill flag but keeps the owned objects.
	/// </summary>
	public void EmptySkill()
	{
		skillAttackStyle = null;
		currentskillAttackStyle = null;
		InAutoSkill = false;
	}
	
	public void RefreshSkillIcon()
	{
	}

	public float SkillDamage
	{
		get
		{
			float damage = 0;
			if( currentskillAttackStyle != null )
				damage = currentskillAttackStyle.damage;
			return damage;
		}
	}

	public int SkillDamageConditionID
	{
		get
		{
			if( currentskillAttackStyle == null ) return -1;

			return currentskillAttackStyle.damageConditionID;
		}
	}

	public bool InAutoSkill
	{
		get { return m_inautoSkill; }
		set { m_inautoSkill = value; }
	}

	// 보유 스킬 상태
	public List<SkillProperty> HaveSkills
	{
		get { return m_HaveSkills; }
	}
	private List<SkillProperty> m_HaveSkills = new List<SkillProperty>();

	/// <summary>
	/// Makes sure the AI control state exists, then rebuilds m_HaveSkills from the seven skill
	/// slots of the character table entry for Property.ID.
	/// </summary>
	public void SetAddSkill(PetInfo pet)
	{
		AIControlState ai = Machine.GetState(StateGroupType.AI, StateType.AI_Control) as AIControlState;
		if (ai == null)
		{
			ai = Machine.AddState(StateGroupType.AI, StateType.AI_Control, typeof(AIControlState)) as AIControlState;
		}

		if (Property == null) return;

		m_HaveSkills.Clear();

		CharacterProperty charprop = Table<CharacterTable, CharacterProperty>.GetProperty(Property.ID);
		if (charprop == null) return;

		// Without pet or character data the level is int.MaxValue, so every skill passes the level
		// check below.
		int characterlevel = int.MaxValue;
		if( pet != null || Chrdatainfo != null )
			characterlevel = pet == null ? Chrdatainfo.CharLevel : pet.Level;

		// keyCode Property 초기화
		for (int i = 0; i < 7; ++i)
		{
			int skillkey = GameUtil.GetSkillID(charprop.SkillID, i, pet == null ? 1 : pet.GetPetSkillLevel(i));

			// A unique skill replaces the table skill when both share the same value after
			// dividing by 100: skill 10203 and unique 10205 both give 102, so 10205 is used.
			if (pet == null && Chrdatainfo != null && i < Chrdatainfo.UniqueSkillList.Count)
			{
				int value = skillkey / 100;
				int valueiniq = Chrdatainfo.UniqueSkillList[i] / 100;
				if (value == valueiniq)
					skillkey = Chrdatainfo.UniqueSkillList[i];
			}

			// Looks in the skill table first and falls back to the monster skill table; a slot
			// found in neither is skipped.
			SkillProperty property = Table<SkillTable, SkillProperty>.GetProperty(skillkey);
			if (property == null)
				property = Table<MonsetSkillTable, MonsetSkillProperty>.GetProperty(skillkey);

			if (property == null)
			{
				continue;
			}

			// Skills above the character's level still go into m_HaveSkills, but only those that
			// meet the level condition are given to the AI.
			if (characterlevel >= property.Hero_Lv_Condition)
				ai.AddSkill(property);

			m_HaveSkills.Add(property);
		}
	}

	/// <summary>
	/// Applies the passive condition of every owned skill, then the ones from unique wing and
	/// protect sockets, so SetAddSkill must run first.
	/// </summary>
	public void InitPassiveConditon()
	{
		foreach(SkillProperty prop in m_HaveSkills)
		{
			InitPassiveConditon(prop.PassiveConditionID);
		}
		
		SetUniqueBuffCondition();
	}

	public void SetUniqueBuffCondition()
	{
		if(Chrdatainfo == null)
			return;

		foreach(int kind in Chrdatainfo.UniqueWingSoketList)
		{
			MasterItemsProperty prop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(kind);
			if(prop == null) continue;
			InitPassiveConditon(prop.Skill_Id);
		}

		foreach(int kind in Chrdatainfo.UniqueProtectSoketList)
		{
			MasterItemsProperty prop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(kind);
			if(prop == null) continue;
			InitPassiveConditon(prop.Skill_Id);
		}
	}

	/// <summary>
	/// An id of 0 means no passive. Otherwise it creates a new condition component and starts it in
	/// the default (passive) layer.
	/// </summary>
	private void InitPassiveConditon(int passiveid)
	{
		if(passiveid == 0) return;

		DamageConditionProperty property = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(passiveid);
		if(property == null) return;

		DamageConditonState condState = DamageConditonState.CreateCondition(this);
		if (condState == null)
			return;

		condState.InitDefault(this, property);
	}

	/// <summary>
	/// Clears EquipList, then rebuilds attribute points from the stored user info packet entry with
	/// this uid; a uid of 0 stops right after the clear.
	/// </summary>
	public void ResetEquipAttributeItem(long uid)
	{
		m_equipList.Clear();
		if (uid == 0)
			return;
		
		PKT_GetUserInfoResult userinfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		CharacterDataInfo equipinfo = userinfo.Characters.Find(x => x.CharacterUID == uid);

		float[] listItemStat = new float[(int)ItemAttribute_Type.ATTRIBUTE_MAX];

		if (equipinfo != null)
		{
			// Sums the first five equip slots, skipping slots whose Index is 0; several items
			// giving the same attribute add together.
			for (int i = 0; i < 5; ++i)
			{
				ItemInfo itemInfo = equipinfo.EquipItems[i];
				if (itemInfo.Index == 0)
				{
					continue;
				}

				Dictionary<ItemAttribute_Type, float> statuslist = new Dictionary<ItemAttribute_Type, float>();
				EquipItemInfoTable.GetItemStat(itemInfo, ref statuslist);
				foreach (ItemAttribute_Type statustype in statuslist.Keys)
				{
					listItemStat[(int)statustype] += statuslist[statustype];
				}
			}

			ResetUniqeEquipAttributeItem(ref listItemStat, equipinfo);

			for (int i = 0; i < (int)ItemAttribute_Type.ATTRIBUTE_MAX; ++i)
				SetItemAttributeEnchantPointTotal(i, listItemStat[i]);
			
			// This flat speed assignment is replaced when AdjustAllStateDelegate below sets the
			// speed from MoveSpeed, except in default-only battle fields where that method returns
			// early.
			m_navAgent.speed = m_characterproperty.Speed + listItemStat[(int)ItemAttribute_Type.Move_Speed];
		}


		// Runs even when no character matched the uid, in which case the attribute points keep
		// their old values.
		AdjustAllStateDelegate();
	}

	/// <summary>
	/// Recomputes attributes from EquipInfoList and the current Chrdatainfo without running
	/// AdjustAllStateDelegate, so totals and the adjust snapshot are not refreshed.
	/// </summary>
	public void ResetEquipAttributeItem()
	{
		if (EquipInfoList == null)
			return;

		float[] listItemStat = ResetEquipAttributeItem(EquipInfoList);
		ResetUniqeEquipAttributeItem(ref listItemStat, Chrdatainfo);

		for (int i = 0; i < (int)ItemAttribute_Type.ATTRIBUTE_MAX; ++i)
			SetItemAttributeEnchantPointTotal(i, listItemStat[i]);


		m_navAgent.speed = m_characterproperty.Speed + listItemStat[(int)ItemAttribute_Type.Move_Speed];
	}

	/// <summary>
	/// Rebuilds a pet's base stats from level and enchant, then takes every attribute from PetTable
	/// and adds set effects.
	/// </summary>
	public void ResetEquipAttributeItem(PetInfo info)
	{
		InitPetStatus(info.Level, info.EnchantLevel);
		
		float[] statuslist = new float[(int)ItemAttribute_Type.ATTRIBUTE_MAX];

		for (int i = 0; i < (int)ItemAttribute_Type.ATTRIBUTE_MAX; ++i)
		{
			statuslist[i] = PetTable.GetAttribute(info, (ItemAttribute_Type)i, false);
		}

		SetEquipItemSet(info.EquipItemSetEffectList, ref statuslist);

		// The owner's unique attributes are added into the pet's, so the owner must have run
		// ResetUniqeEquipAttributeItem before the pet is reset.
		if (PetOwner != null)
		{
			float[] ownerInfo = PetOwner.UniqueAttributeList;
			for(int i = 0; i < m_uniqueAttributeList.Length; ++i)
				statuslist[i] += ownerInfo[i];
		}

		for (int i = 0; i < (int)ItemAttribute_Type.ATTRIBUTE_MAX; ++i)
			SetItemAttributeEnchantPointTotal(i, statuslist[i]);
	}

	/// <summary>
	/// Unique attributes from the last ResetUniqeEquipAttributeItem call; pets read their owner's
	/// copy through UniqueAttributeList.
	/// </summary>
	private float[] m_uniqueAttributeList = new float[(int)ItemAttribute_Type.ATTRIBUTE_MAX];
	public float[] UniqueAttributeList { get { return m_uniqueAttributeList; } }

	/// <summary>
	/// Each set's OptionTypes entry is an attribute index paired with OptionState at the same
	/// position; type 0 is skipped, so attribute index 0 never receives set bonuses.
	/// </summary>
	private void SetEquipItemSet(List<int> list, ref float[] attributelist)
	{
		if (list == null || list.Count <= 0)
			return;

		foreach (int setindex in list)
		{
			EquipItemSetProperty property = Table<EquipItemSetTable, EquipItemSetProperty>.GetProperty(setindex);
			if (property == null)
				continue;

			for (int i = 0; i < property.OptionTypes.Length; ++i)
			{
				int type = property.OptionTypes[i];
				if (type == 0) continue;
				attributelist[type] += property.OptionState[i];
			}
		}
	}

	/// <summary>
	/// Returns without change for null info. Otherwise it zeroes the unique list, adds unique
	/// equipment, armor sockets and set effects into it, then adds the whole list into the caller's
	/// array.
	/// </summary>
	private void ResetUniqeEquipAttributeItem(ref float[] attributelist, CharacterDataInfo info)
	{
		if (info == null) return;

		for (int i = 0; i < m_uniqueAttributeList.Length; ++i)
			m_uniqueAttributeList[i] = 0;

		if(info.UniqeEquipIndexList != null && info.UniqeEquipIndexList.Count > 0)
			ItemTable.GetUniqueAttribute(info.UniqeEquipIndexList, ref m_uniqueAttributeList);

		if (info.UniqueArmorSoketList != null && info.UniqueArmorSoketList.Count > 0)
			UniqueMaterialTable.GetUniqueAttribute(info.UniqueArmorSoketList, ref m_uniqueAttributeList);

		SetEquipItemSet(info.EquipItemSetEffectList, ref m_uniqueAttributeList);

		for (int i = 0; i < m_uniqueAttributeList.Length; ++i)
			attributelist[i] += m_uniqueAttributeList[i];
	}

	/// <summary>
	/// Static helper that reads at most five entries and skips null or Index 0 items. Example: two
	/// items each giving Attack 20 produce 40 in the Attack slot.
	/// </summary>
	public static float[] ResetEquipAttributeItem(List<ItemInfo> itemlist)
	{
		float[] listItemStat = new float[(int)ItemAttribute_Type.ATTRIBUTE_MAX];

		for (int i = 0; i < 5 && i < itemlist.Count; ++i)
		{
			if (itemlist[i] == null)
				continue;
			if (itemlist[i].Index == 0)
			{
				continue;
			}

			ItemInfo itemInfo = itemlist[i];

			Dictionary<ItemAttribute_Type, float> statuslist = new Dictionary<ItemAttribute_Type, float>();
			EquipItemInfoTable.GetItemStat(itemInfo, ref statuslist);
			foreach (ItemAttribute_Type statustype in statuslist.Keys)
			{
				listItemStat[(int)statustype] += statuslist[statustype];
			}
		}
		
		return listItemStat;
	}

    /// <summary>
    /// Always returns 0, so in GetStatusValue the item part comes only from the enchant totals.
    /// </summary>
    public float GetEquipAttributeItem(ItemAttribute_Type type)
    {
        return 0;
	}

	/// <summary>
	/// Returns the stored total for one attribute as a float, for example 1.5 when 1500 is stored.
	/// </summary>
	public float GetEquipAttributeEnchantPoint(ItemAttribute_Type type)
	{
		return GetItemAttributeEnchantPointTotal((int)type);
	}
	
	/// <summary>
	/// A null material restores DefaultMaterial. The first null call with no default recorded first
	/// stores the renderer's current material as the default.
	/// </summary>
	public void SetMaterial(UnityEngine.Material mat)
	{
		var render = this.GetComponentInChildren<SkinnedMeshRenderer>();
		if (mat == null)
		{
			if (m_defaultMaterial == null)
			{
				m_defaultMaterial = render.material;	
			}
			render.material = DefaultMaterial;			
		}
		else
		{
			render.material = mat;
		}
		
		render.quality = SkinQuality.Bone1;
		// MeshFilter.mesh gives this object its own mesh instance, whose bounds and normals are
		// recomputed after the material change.
		MeshFilter meshFilter = this.GetComponentInChildren<MeshFilter>();
		if (meshFilter != null)
		{
			Mesh newMesh = meshFilter.mesh;
			newMesh.RecalculateBounds();
			newMesh.RecalculateNormals();
		}
	}	
	
	/// <summary>
	/// Before replacing a socket's material the current one is saved as its default and null
	/// restores it; a second non-null call before a null call saves the first replacement as the
	/// default.
	/// </summary>
	public void SetSocketMaterial(UnityEngine.Material mat)
	{
		foreach (SocketInfo info in SockInfo.Values)
		{
			if(info.goSocket == null) continue;

			MeshRenderer meshrender = info.goSocket.GetComponentInChildren<MeshRenderer>();
			if (meshrender == null)
				continue;

			if (mat == null)
			{
				meshrender.material = info.defaultMaterial;
			}
			else
			{
				info.defaultMaterial = meshrender.material;
				meshrender.material = mat;
			}

			MeshFilter meshFilter = info.goSocket.GetComponentInChildren<MeshFilter>();
			if (meshFilter != null)
			{
				Mesh newMesh = meshFilter.mesh;
				newMesh.RecalculateBounds();
				newMesh.RecalculateNormals();
			}
		}
	}

	public void SetMaterialAllObject(UnityEngine.Material mat)
	{
		SetMaterial(mat);
		SetSocketMaterial(mat);
	}

	public void ResetMaterialAllObject()
	{
		SetMaterial(null);
		SetSocketMaterial(null);
	}
	
	/// <summary>
	/// Removes only the condition component; unlike RemoveDamageAction() it leaves the flag masks
	/// and values as they are.
	/// </summary>
	public void RemoveDamageConditionEffect()
	{
		DamageConditonState dmconState = GetComponent<DamageConditonState>();
		if (dmconState != null)
		{
			Destroy(dmconState);
		}
	}
	
	/// <summary>
	/// Prunes destroyed lights and adds a new one only while at most one remains, so no more than
	/// two exist at once.
	/// </summary>
	public void DamageLightEffect(TriggerShape shape)
	{
		m_damagelightList.RemoveAll(x => x == null);
		
		if (m_damagelightList.Count > 1)
			return;
		
		// Placed 0.2 units in front and 0.5 up, facing along a missile's velocity or back against
		// this character's forward direction for other hits.
		Vector3 pos = this.m_myTransform.position + m_myTransform.forward * 0.2f + new Vector3(0, 0.5f, 0);
		Quaternion q;
		
		if (shape.Property.MotionType == MotionType.Missile)
			q = Quaternion.LookRotation(shape.rigidbody.velocity.normalized);
		else
			q = Quaternion.LookRotation(-m_myTransform.forward);
		
		GameObject go = GameObjGenerator.Instance.generateDamageLight(this.gameObject, pos, q);
		go.transform.parent = m_myTransform;
		
		m_damagelightList.Add(go);
	}
	
	/// <summary>
	/// Holds each one-shot kind's value from before it was applied, so removal can restore it.
	/// </summary>
	private Dictionary<OneShotKind, object> m_oneshotItem = new Dictionary<OneShotKind, object>();
	public bool IsEquipOneShotItem(OneShotKind kind)
	{
		return m_oneshotItem.ContainsKey(kind);
	}
	
	/// <summary>
	/// Each kind may be added once until removed, since Dictionary.Add throws on a duplicate key.
	/// Example: attack 200 with grade 1.5 becomes 300 and 200 is stored; kinds other than MOVE, ATT
	/// and DEF store 0 and change nothing.
	/// </summary>
	public void AddOneShotItem(OneShotKind kind, float grade)
	{
		object val = 0;
		if (kind == OneShotKind.MOVE)
		{
			val = NavAgent.speed;
			NavAgent.speed = NavAgent.speed * grade;
		}
		else if (kind == OneShotKind.ATT)
		{
			val = Property.Attack;
			Property.Attack = (int)(Property.Attack * grade);
		}
		else if (kind == OneShotKind.DEF)
		{
			val = Property.Defence;
			Property.Defence = (int)(Property.Defence * grade);
		}
		
		m_oneshotItem.Add(kind, val);
	}
	
	/// <summary>
	/// Restores the stored value, unboxed as float for speed and int for attack and defence, then
	/// forgets the kind; unknown kinds are ignored.
	/// </summary>
	public void RemoveOneShotItem(OneShotKind kind)
	{
		if (m_oneshotItem.ContainsKey(kind) == false)
			return;
		
		if (kind == OneShotKind.MOVE)
		{
			NavAgent.speed = (float)m_oneshotItem[kind];
		}
		else if (kind == OneShotKind.ATT)
		{
			Property.Attack = (int)m_oneshotItem[kind];
		}
		else if (kind == OneShotKind.DEF)
		{
			Property.Defence = (int)m_oneshotItem[kind];
		}
		
		m_oneshotItem.Remove(kind);
	}
	
	/// <summary>
	/// Restores every stored value, then clears the dictionary after the loop, since changing it
	/// during the foreach would throw.
	/// </summary>
	public void ResetOneShotItem()
	{
		foreach (OneShotKind kind in m_oneshotItem.Keys)
		{
			if (kind == OneShotKind.MOVE)
			{
				NavAgent.speed = (float)m_oneshotItem[kind];
			}
			else if (kind == OneShotKind.ATT)
			{
				Property.Attack = (int)m_oneshotItem[kind];
			}
			else if (kind == OneShotKind.DEF)
			{
				Property.Defence = (int)m_oneshotItem[kind];
			}
		}
		
		m_oneshotItem.Clear();
	}
	
	/// <summary>
	/// Maps the attribute type to a status type; unmapped types become None, which leaves both ref
	/// values unchanged.
	/// </summary>
	public void GetStatusValue(ItemAttribute_Type type, ref float charvalue, ref float itemvalue)
	{
		StatusType newtype = StatusType.None;
		if (type == ItemAttribute_Type.Attack)
			newtype = StatusType.ATTACK;
		else if (type == ItemAttribute_Type.Defend)
			newtype = StatusType.DEFENCE;
		else if (type == ItemAttribute_Type.Critical_Rate)
			newtype = StatusType.CRITICAL;
		else if (type == ItemAttribute_Type.Evasion_Rate)
			newtype = StatusType.AGILITY;
		else if (type == ItemAttribute_Type.HP_Point)
			newtype = StatusType.HP;
		else if (type == ItemAttribute_Type.MP_Point)
			newtype = StatusType.MP;
		else if (type == ItemAttribute_Type.Move_Speed)
			newtype = StatusType.MOVE;
		else if (type == ItemAttribute_Type.HP_RECOVER)
			newtype = StatusType.HP_RECOVER;
		else if (type == ItemAttribute_Type.MP_RECOVER)
			newtype = StatusType.MP_RECOVER;
		
		GetStatusValue(newtype, ref charvalue, ref itemvalue);
	}
	
	/// <summary>
	/// Character part plus item part, or 0 for None.
	/// </summary>
	public float GetStatusMaxValue(StatusType type)
	{
		if (type == StatusType.None)
			return 0;
		
		float character = 0;
		float item = 0;
		GetStatusValue(type, ref character, ref item);
		
		return character + item;
	}
	
	/// <summary>
	/// HP and MP use the base own max values from the delegate properties, not the computed MaxHP
	/// and MaxMP.
	/// </summary>
	public void GetStatusValue(StatusType type, ref float charvalue, ref float itemvalue)
	{
		if (type == StatusType.None)
			return;
		
		if (type == StatusType.HP)
		{
			charvalue = MaxHPdele.Value;
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.HP_Point) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.HP_Point);
		}
		else if (type == StatusType.HP_RECOVER)
		{
			// The status table key is Index*100 + 20 + Enchant_2: index 3 with Enchant_2 of 4
			// gives 324. The MP recover key below uses +30 and Enchant_3; both need Chrdatainfo
			// and a table entry.
			int id = Chrdatainfo.Index * 100 + 20 + Chrdatainfo.Enchant.Enchant_2;
			int additional = Table<StatusTable, StatusProperty>.GetProperty(id).IncreaseStat;	
			charvalue = additional + Property.Hprecover;
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.HP_RECOVER) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.HP_RECOVER);
		}
		else if (type == StatusType.MP)
		{
			charvalue = MaxMPdele.Value;
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.MP_Point) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.MP_Point);
		}
		else if (type == StatusType.MP_RECOVER)
		{
			int id = Chrdatainfo.Index * 100 + 30 + Chrdatainfo.Enchant.Enchant_3;
			int additional = Table<StatusTable, StatusProperty>.GetProperty(id).IncreaseStat;	
			charvalue = additional + Property.Mprecover;
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.MP_RECOVER) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.MP_RECOVER);
		}
		else if (type == StatusType.ATTACK)
		{
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.Attack) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.Attack);
			charvalue = Property.Attack;
		}
		else if (type == StatusType.DEFENCE)
		{
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.Defend) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.Defend);
			charvalue = Property.Defence;
		}
		else if (type == StatusType.CRITICAL)
		{
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.Critical_Rate) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.Critical_Rate);
			charvalue = Property.Critical;
		}
		else if (type == StatusType.AGILITY)
		{
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.Evasion_Rate) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.Evasion_Rate);
			charvalue = Property.Agility;
		}
		else if (type == StatusType.MOVE)
		{
			itemvalue = GetEquipAttributeItem(ItemAttribute_Type.Move_Speed) + GetEquipAttributeEnchantPoint(ItemAttribute_Type.Move_Speed);
			charvalue = Property.Speed;
		}
	}
	
	/// <summary>
	/// Destroys every effect and target object the character created and empties both collections;
	/// OnDestroy also calls it.
	/// </summary>
	public void DestroyEffectObject()
	{
		foreach (GameObject go in m_effectobjList.Values)
		{
			if (go == null)
				continue;
			Destroy(go);
		}
		m_effectobjList.Clear();
		
		foreach (GameObject go in m_targetobjList)
		{
			if (go == null)
				continue;
			Destroy(go);
		}
		m_targetobjList.Clear();
	}
	
	private Transform           m_mybaseTrans       = null;
	/// <summary>
	/// Finds the child named after Property.AnimName plus "_base" and caches it only when found, so
	/// a missing child is searched for again on every read.
	/// </summary>
	public Transform  MyBaseTrans
	{
		get
		{
			if (m_mybaseTrans == null)
			{
				string buffbasename = string.Format("{0}_base", Property.AnimName);
				m_mybaseTrans = MyTransform.FindChild(buffbasename);
			}

			return m_mybaseTrans;
		}
	}
	
	/// <summary>
	/// At most one effect per name. The effect is parented to the base transform with unit scale
	/// and identity local position and rotation.
	/// </summary>
	public void AddEffectObject(string str)
	{
		if (m_effectobjList.ContainsKey(str) == true)
			return;
		
		GameObject eff = GameObjGenerator.Instance.GenerateEffect(str, Vector3.zero, Vector3.zero);
		
		Transform ownerTrans = MyBaseTrans;
		if (ownerTrans == null)
			return;
		
		eff.transform.parent = ownerTrans;
		eff.transform.localScale = Vector3.one;
		eff.transform.localPosition = Vector3.zero;
		eff.transform.localRotation = Quaternion.identity;
		
		m_effectobjList.Add(str, eff);
	}


	/// <summary>
	/// Returns the point where the line from srcposition to this character first meets the nav
	/// agent collider's bounding rectangle on the XZ plane, or this character's position when that
	/// cannot be worked out.
	/// </summary>
	public Vector3 GetTargetPosition(Vector3 srcposition)
	{
		if (NavAgent == null)
			return MyTransform.position;

		// Bounds are made relative to the character; if either corner offset is exactly zero the
		// method returns the character's position.
		Vector3 min = NavAgent.collider.bounds.min - MyTransform.position;
		Vector3 max = NavAgent.collider.bounds.max - MyTransform.position;
		if (min == Vector3.zero || max == Vector3.zero)
			return MyTransform.position;

		// A source inside the rectangle returns the character's own position.
		if (MyTransform.position.x + min.x < srcposition.x &&
			MyTransform.position.x + max.x > srcposition.x && 
			MyTransform.position.z + min.z < srcposition.z && 
			MyTransform.position.z + max.z > srcposition.z)
		{
			return MyTransform.position;
		}

		// Corners run counter-clockwise from min to max, and edge i joins corner i to corner i+1,
		// wrapping to 0.
		Vector3[] points = new Vector3[4];
		points[0] = new Vector3(MyTransform.position.x + min.x, 0, MyTransform.position.z + min.z);
		points[1] = new Vector3(MyTransform.position.x + max.x, 0, MyTransform.position.z + min.z);
		points[2] = new Vector3(MyTransform.position.x + max.x, 0, MyTransform.position.z + max.z);
		points[3] = new Vector3(MyTransform.position.x + min.x, 0, MyTransform.position.z + max.z);


		float[] Line_a = new float[4];
		float[] Line_b = new float[4];
		for (int i = 0; i < 4; ++i)
		{
			int a_index = i;
			int b_index = i + 1;
			if (b_index >= 4)
				b_index = 0;

			// Each line is stored as z = a*x + b. float.MinValue in a marks a vertical line x = b
			// and float.MaxValue marks a horizontal line z = b.
			if (points[a_index].x == points[b_index].x)
			{
				Line_a[i] = float.MinValue;
				Line_b[i] = points[a_index].x;
			}
			else if (points[a_index].z == points[b_index].z)
			{
				Line_a[i] = float.MaxValue;
				Line_b[i] = points[a_index].z;
			}
			else
			{
				Line_a[i] = (points[a_index].z - points[b_index].z) / (points[a_index].x - points[b_index].x);
				Line_b[i] = -(Line_a[i] * points[i].x - points[i].z);
			}
		}


		float position_a = 0;
		float position_b = 0;
		// The line from srcposition to the character uses the same encoding.
		if (MyTransform.position.x == srcposition.x)
		{
			position_a = float.MinValue;
			position_b = srcposition.x;
		}
		else if (MyTransform.position.z == srcposition.z)
		{
			position_a = float.MaxValue;
			position_b = srcposition.z;
		}
		else
		{
			position_a = (MyTransform.position.z - srcposition.z) / (MyTransform.position.x - srcposition.x);
			position_b = -(position_a * srcposition.x - srcposition.z);
		}


		// Vector3.zero marks that no point has been found yet; with no valid intersection the
		// method returns Vector3.zero.
		Vector3 firstPoint = Vector3.zero;
		Vector3 secondPoint = Vector3.zero;
		float first_distance = float.MaxValue;
		
		float x = 0;
		float z = 0;
		for (int i = 0; i < 4; ++i)
		{
			// Sloped edges parallel to the source line but not on it are skipped.
			if (Line_a[i] != float.MinValue && Line_a[i] != float.MaxValue && position_a != float.MinValue && position_a != float.MaxValue &&
				position_a == Line_a[i] && position_b != Line_b[i])
				continue;
			
			int a_index = i;
			int b_index = i + 1;
			if (b_index >= 4)
				b_index = 0;
			
			// Example: character at the origin, bounds of ±1, source (5,0,0). The source line is
			// horizontal with b 0; horizontal edges at z = -1 and 1 are skipped; vertical edges
			// give (1,0) at distance 4 and (-1,0) at distance 6, so (1, y, 0) is returned.
			if (Line_a[i] == float.MinValue)
			{
				x = Line_b[i];
				
				if (position_a == float.MinValue)
				{
					if (Line_b[i] != position_b)
						continue;
					else if (((points[a_index] - srcposition).magnitude < (points[b_index] - srcposition).magnitude))
						z = points[a_index].z;
					else
						z = points[b_index].z;
				}
				else if (position_a == float.MaxValue)
				{
					z = position_b;
				}
				else
				{
					z = position_a * x + position_b;
				}
			}
			else if (Line_a[i] == float.MaxValue)
			{
				z = Line_b[i];
				
				if (position_a == float.MinValue)
				{
					x = position_b;
				}
				else if (position_a == float.MaxValue)
				{
					if (Line_b[i] != position_b)
						continue;
					else if (((points[a_index] - srcposition).magnitude < (points[b_index] - srcposition).magnitude))
						x = points[a_index].x;
					else
						x = points[b_index].x;
				}
				else
				{
					x = (float)(Line_b[i] - position_b) / position_a;
				}
			}
			else if (position_a == float.MinValue)
			{
				x = position_b;
				
				if (((points[a_index] - srcposition).magnitude < (points[b_index] - srcposition).magnitude))
					z = points[a_index].z;
				else
					z = points[b_index].z;
			}
			else if (position_a == float.MaxValue)
			{
				if (((points[a_index] - srcposition).magnitude < (points[b_index] - srcposition).magnitude))
					x = points[a_index].x;
				else
					x = points[b_index].x;
				
				z = position_b;
			}
			else
			{
				x = (float)(Line_b[i] - position_b) / (position_a - Line_a[i]);
				z = (float)(position_a * x) + position_b;
			}
			
			// The intersection must lie within the edge's own x and z range, otherwise it falls
			// outside the rectangle.
			float min_max_x = (points[a_index].x < points[b_index].x) ? points[a_index].x : points[b_index].x;
			float max_max_x = (points[a_index].x < points[b_index].x) ? points[b_index].x : points[a_index].x;
			float min_max_z = (points[a_index].z < points[b_index].z) ? points[a_index].z : points[b_index].z;
			float max_max_z = (points[a_index].z < points[b_index].z) ? points[b_index].z : points[a_index].z;
			
			if (x < min_max_x || x > max_max_x || z < min_max_z || z > max_max_z)
				continue;
			
			// The first hit is stored, and later hits replace it only when closer to srcposition;
			// y is taken from the character.
			if (firstPoint == Vector3.zero)
			{
				firstPoint.x = x;
				firstPoint.y = MyTransform.position.y;
				firstPoint.z = z;
				
				first_distance = Vector3.Distance(srcposition, firstPoint);
			}
			else
			{
				secondPoint.x = x;
				secondPoint.y = MyTransform.position.y;
				secondPoint.z = z;
				
				float second_distance = Vector3.Distance(srcposition, secondPoint);
				
				if (second_distance < first_distance)
				{
					first_distance = second_distance;
					
					firstPoint.x = x;
					firstPoint.y = MyTransform.position.y;
					firstPoint.z = z;
				}
			}
		}

		return firstPoint;
	}

	public uint CharacterIndex
	{
		get { return (uint)Property.ID; }
	}

    /// <summary>
    /// Keeps the ID's hundreds group and sets the last two digits to 01: 1234 becomes 1201.
    /// </summary>
    public uint DefaultCharacterIndex
    {
        get
        {
            uint chrindex = CharacterIndex;
            return (chrindex / 100) * 100 + 1;
        }
    }
	
	private void SetTargetShader(Character oldtarget, Character newtarget)
	{
		if (Hero == false)
			return;
		
		if (oldtarget != null && oldtarget == newtarget)
			return;
		
		if (oldtarget != null)
			oldtarget.ResetShader();
		
		if (newtarget != null)
			newtarget.SetOutLineShader();
	}

	public Character TriggerTarget
	{
		get { return m_triggertarget; }
		set { m_triggertarget = value; }
	}
	
	public Character LAST_TARGET { get; set; }
	
	private Character m_directionTarget = null;
	
	/// <summary>
	/// Every assignment, including null, narrows the field of view and starts the frame slow
	/// effect; CameraTarget assigns null and calls ResetFov right after.
	/// </summary>
	public Character DIRECTION_TARGET
	{
		get
		{
			return m_directionTarget;
		}
		set
		{
			MouseInput.Instance.SetMinFov();
			WindowManager.Instance.FrameDamageEffect(GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.SLOW_EFFECT_TIME));
			m_directionTarget = value;
		}
	}
	
	/// <summary>
	/// Destroys the previous target's object when it has no state machine.
	/// </summary>
	public Character Target
	{
		get
		{
			return m_target;
		}
		set
		{
			if(m_target != null && m_target.Machine == null)
			{
				Destroy(m_target.gameObject);
			}

			// A target that cannot be attacked is stored and becomes the trigger target without
			// picking it or notifying the AI.
			if (value != null && value.IsAttackable == false)
			{
				m_target = value;
				if (value != null)
					m_triggertarget = value;
				return ;
			}
			
			// For the hero, choosing a target also moves the mouse pick to it.
			if (this != value && m_isHero == true
			    && MouseInput.Instance.PickObj != value) {
				MouseInput.Instance.PickObj = value;				
			}

			// Re-selecting the same target stops here, after the pick update but before the AI is
			// notified again.
			if(m_target == value) return ;
			m_target = value;

			if (this.AICombat != null )
			{
				this.AICombat.NearTeamTarget(value);
			}

			// A null target leaves the previous trigger target in place.
			if (value != null)
				m_triggertarget = value;
		}
	}

	private Vector3 m_defaultVec = new Vector3(0, 0, 1);
	private Transform m_cameraTarget = null;
	private Vector3 m_lasttargetPos = Vector3.zero;
	
	/// <summary>
	/// Picks the camera aim point in order: the direction target while the frame effect plays,
	/// quest end states, own position during skills or knock-down, the midpoint with the target, a
	/// remembered midpoint while attacks remain, then a point ahead of the character.
	/// </summary>
	public Vector3 CameraTarget
	{
		get
		{
			// Creates the aim child at local (0,0,1) when missing, so m_cameraTarget is set before
			// the fallback at the end moves it.
			if (m_cameraTarget == null)
			{
				m_cameraTarget = MyTransform.FindChild(CMMERA_TARGET_NAME);
				if (m_cameraTarget == null)
				{
					GameObject newobj = NGUITools.AddChild(gameObject);
					newobj.name = CMMERA_TARGET_NAME;
					newobj.transform.localPosition = new Vector3(0, 0, 1);
					
					m_cameraTarget = newobj.transform;
				}
			}
			
			if (DIRECTION_TARGET != null)
			{
				if (WindowManager.Instance.IsFraemEffectPlay == true) {
					return DIRECTION_TARGET.MyTransform.position;
				}
				else {
					DIRECTION_TARGET = null;
					MouseInput.Instance.ResetFov();
				}
			}
			
			// Once the quest has ended, the camera stays on the character, or on LAST_TARGET for a
			// win while the frame effect plays, and the field of view follows the frame effect.
			WorldManager.QuestState state = WorldManager.Instance.QuestComplete;
			if (state != WorldManager.QuestState.QuestState_None)
			{
				if (state == WorldManager.QuestState.QuestState_Win)
				{
					if (WindowManager.Instance.IsFraemEffectPlay == true)
					{
						MouseInput.Instance.SetMinFov();
						
						if (LAST_TARGET == null)
							return MyTransform.position;
						else
							return LAST_TARGET.MyTransform.position;
					}
					else {
						MouseInput.Instance.ResetFov();
					}
					
					return MyTransform.position;
				}
				else
				{
					if (WindowManager.Instance.IsFraemEffectPlay == true)
						MouseInput.Instance.SetMinFov();
					else
						MouseInput.Instance.ResetFov();
					
					return MyTransform.position;
				}
			}
			
			RunState runState = Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
			if (runState.enabled)
				m_lasttargetPos = Vector3.zero;
			
			SkillState skillState = Machine.GetState(StateGroupType.Character, StateType.skillattack) as SkillState;
			if (skillState.enabled)
			{
				m_lasttargetPos = Vector3.zero;
				return MyTransform.position;
			}

			knockDownState knockdownState = Machine.GetState(StateGroupType.Character, StateType.knockdownstate) as knockDownState;
			if (knockdownState != null && knockdownState.enabled)
			{
				m_lasttargetPos = Vector3.zero;
				return MyTransform.position;
			}

			// The midpoint is remembered: me at (0,0,0) and target at (4,0,2) give (2,0,1).
			if (Target != null)
			{
				m_lasttargetPos = (MyTransform.position + Target.MyTransform.position) / 2.0f;
				return m_lasttargetPos;
			}

			// Vector3.zero means no remembered point. While the AI still has attacks listed the
			// old midpoint is kept after the target clears.
			if(AICombat.attacklist.Count > 0 && m_lasttargetPos != Vector3.zero)
			{
				return m_lasttargetPos;
			}
			
			m_lasttargetPos = Vector3.zero;
			
			if (runState != null && runState.FirstMove == false)
				return MyTransform.position;
			
			if (IsDead)
			{
				return MyTransform.position;
			}
			
			// The aim child's local offset is the forward vector scaled by one of four global
			// variables, chosen by running state and whether quest auto-move is on.
			if (runState != null && runState.enabled)
			{
				if (QuestManager.Instance.AutoMoveCurrent)
					m_cameraTarget.localPosition = m_defaultVec * GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_TARGET_RUN_RATE_AUTO);
				else
					m_cameraTarget.localPosition = m_defaultVec * GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_TARGET_RUN_RATE_MANUAL);
			}
			else
			{
				if (QuestManager.Instance.AutoMoveCurrent)
					m_cameraTarget.localPosition = m_defaultVec * GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_TARGET_NORMAL_RATE_AUTO);
				else
					m_cameraTarget.localPosition = m_defaultVec * GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_TARGET_NORMAL_RATE_MANUAL);
			}
			
			return m_cameraTarget.position;
		}
	}
	
	public Character OldCriminal
	{
		get { return m_oldcriminal; }
	}
	
	/// <summary>
	/// The previous criminal moves to OldCriminal only when it is not a tower.
	/// </summary>
	public Character Criminal
	{
		get
		{
			return m_criminal;
		}
		set
		{
			if( m_criminal != null && m_criminal.Property.TowerKind == TOWER_KIND.TOWER_KIND_NONE )
			{
				m_oldcriminal = m_criminal;
			}

			m_criminal = value;
			if( mantalcrash ) return ;
		}
	}

	public Character Victim
	{
		get
		{
			return m_Victim;
		}
		set
		{
			m_Victim = value;
		}
	}

	public bool ProtectedCharacter {get;set;}
	public AIInCombat AICombat
	{
		get
		{
			return m_aicombat;
		}
		set
		{
			m_aicombat = value;
		}
	}

	public MoveMachine MoveMachine
	{
		get
		{
			return m_movemachine;
		}
		set
		{
			m_movemachine = value;
		}
	}

	public StateMachine Machine
	{
		get
		{
			return m_stmachine;
		}
		set
		{
			m_stmachine = value;
		}
	}

	public NavMeshAgent NavAgent
	{
		get
		{
			return m_navAgent;
		}
	}

	public bool PlayStandAni2 {get;set;}

	/// <summary>
	/// Negative values are clamped to 0 and written to both own and total HP; there is no upper
	/// bound.
	/// </summary>
	public int HP
	{
		get
		{
			return m_HP.Value;
		}
		set
		{
			if (value < 0)
				value = 0;

			m_HP.Value = value;
			m_TotalHP.Value = value;
		}
	}

	/// <summary>
	/// Scales incoming damage by the seizer damage multiplier and truncates: 150 at 0.8 gives 120.
	/// </summary>
	public int SetSeizerDamagetPer(int damage) 
	{
		int seizerdamage = (int)(damage * m_seizerDamagePer);
		return seizerdamage;
	}


	private float m_seizerAttackPer = 1.0f;
	private float m_seizerDamagePer = 1.0f;
	private SEIZER_TEAM_TYPE m_seizerTeamType = SEIZER_TEAM_TYPE.None;
	/// <summary>
	/// None is ignored and keeps the old type. TOWER freezes every rigidbody axis and sets
	/// avoidance priority 0, Boss runs InitSecure, and then the mission multipliers are loaded
	/// before the type is stored.
	/// </summary>
	public SEIZER_TEAM_TYPE SeizerTeamType
	{
		get { return m_seizerTeamType; }
		set
		{
			if (value == SEIZER_TEAM_TYPE.None) return;

			if (value == SEIZER_TEAM_TYPE.TOWER)
			{
				this.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
				NavAgent.avoidancePriority = 0;
			}
			else if (value == SEIZER_TEAM_TYPE.Boss)
			{
				InitSecure();
			}

			SingletonMonoBehaviour<SeizerManager>.Instance.GetMissionWarProperty(this, value, ref m_seizerAttackPer, ref m_seizerDamagePer);

			m_seizerTeamType = value;
		}
	}

	public bool IsDontMoveCharacter()
	{
		if (SeizerTeamType == SEIZER_TEAM_TYPE.TOWER)
			return true;
		
		return false;
	}

	// BalanceTable에서 가져오는 값들
	private float               m_balancehpRate = 1.0f;
	private float               m_balancempRate = 1.0f;
	private float               m_balanceattRate = 1.0f;
	private float               m_balancedefRate = 1.0f;
	private float               m_balanceskillRate = 1.0f;

	public float BalanceSkillRate { get { return m_balanceskillRate; } }
	
	/// <summary>
	/// In the PVP kill mode the rates come from the balance table, chosen by single or party play
	/// and by pet or character.
	/// </summary>
	public void GetBalanceRate()
	{
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PVPKillState))
		{
			PvpBalanceTable.GetBalanceRate((PartyManager.Instance.IsSinglePlay ? PvpBalanceProperty.PVPTYPE.SINGLE : PvpBalanceProperty.PVPTYPE.PARTY),
			                               (IsPet ? PvpBalanceProperty.CHARTYPE.PET : PvpBalanceProperty.CHARTYPE.CHARACTER),
			                               ref m_balancehpRate, ref m_balancempRate, ref m_balanceattRate, ref m_balancedefRate, ref m_balanceskillRate);
		}
		else
		{
			m_balancehpRate = 1.0f;
			m_balancempRate = 1.0f;
			m_balanceattRate = 1.0f;
			m_balancedefRate = 1.0f;
			m_balanceskillRate = 1.0f;
		}
	}

	/// <summary>
	/// 펫배틀 승부처 있는 인물들의 정보 추가
	/// </summary>
	/// <returns>The pet battle add state.</returns>
	private PetBattleWinsReviseProperty GetPetBattleAddState()
	{
		// Applies only in pet battle and for characters with data. The team comes from the play
		// state, and the win count counts only when the last game was won, otherwise 0.
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle) == false)
			return null;

		if(Chrdatainfo == null)
			return null;

		PetBattlePlayState state = Main.Instance.Machine.GetState2<PetBattlePlayState>(StateGroupType.Game, StateType.Game_PetBattlePlayState);
		PetBattleWinsReviseProperty.TEAM_TYPE type;
		if(state.IsMyTeam(this))
			type = PetBattleWinsReviseProperty.TEAM_TYPE.MY_TEAM;
		else
			type = PetBattleWinsReviseProperty.TEAM_TYPE.OTHER_TEAM;

		PKT_GetPetPvpInfoResult pvpinfo = cPacketManager.Instance.GetPetPvpInfoResult();
		int nWinCount = pvpinfo.IsLastGameWin ? pvpinfo.PetPvpPoint : 0;

		PetBattleWinsReviseProperty property = PetBattle_Wins_Revise_Table.GetWinProperty(type, nWinCount);

		return property;
	}

	/// <summary>
	/// Chooses the war table by seizer mode: under attack and retake use the selected tower's
	/// level, plunder uses the plunder tower's level and the other modes use the tower ID. The team
	/// is MY_TEAM for the hero or the hero's pet.
	/// </summary>
	private SeizerWarProperty SeizerWarProperty()
	{
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer) == false)
			return null;
		if(Chrdatainfo == null)
			return null;

		PetBattleWinsReviseProperty.TEAM_TYPE teamType;
		if (Hero == true || (PetOwner != null && PetOwner.Hero == true))
			teamType = PetBattleWinsReviseProperty.TEAM_TYPE.MY_TEAM;
		else
			teamType = PetBattleWinsReviseProperty.TEAM_TYPE.OTHER_TEAM;
		
		PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
		if( WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerUnderAttack) )
		{
			return SeizerWarTable<DefenceMissionWarTable, DefenceMissionWarProperty>.GetWarProperty(result.GetSelectTowerInfo().Level, teamType);
		}
		else if( WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRetake) )
		{
			return SeizerWarTable<RetakeMissionWarTable, RetakeMissionWarProperty>.GetWarProperty(result.GetSelectTowerInfo().Level, teamType);
		}
		else if( WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder) )
		{
			PKT_FindPlunderSeizerResult result2 = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);
			return SeizerWarTable<PlunderMissionWarTable, PlunderMissionWarProperty>.GetWarProperty(result2.PlunderTower.Level, teamType);
		}
		else
		{ 
			SeizerTowerInfoProperty property = SeizerTowerInfoTable.GetTowerInfoProerty(result.SelectTowerID);
			return SeizerWarTable<SeizerMissionWarTable, SeizerMissionWarProperty>.GetWarProperty(property.ID, teamType);
		}
	}

	// 해당 캐릭터의 Pet,Partner
	public List<Character> PartyPetList
	{
		get { return m_partypetList; }
		set { m_partypetList = value; }
	}
	public List<Character> m_partypetList = new List<Character>();
	/// <summary>
	/// Adds each pet's max HP and MP to the values passed in, so the caller sets their starting
	/// values.
	/// </summary>
	private void GetPartyPetHPMP(ref int hp, ref int mp)
	{
		foreach(Character partyPet in PartyPetList)
		{
			if(partyPet == null)
				continue;

			hp += partyPet.MaxHP;
			mp += partyPet.MaxMP;
		}
	}
	

	// 해당 캐릭터의 레벨 능력치 추가
	private void SetLevelStatus(LevelStatusProperty levelproperty)
    {    
		// With no property given, it looks one up by Property ID and level and changes nothing if
		// none exists; otherwise it replaces the base HP, attack, defence, recover, critical and
		// agility.
		if (levelproperty == null)
        {
			levelproperty = LevelStatusTable.GetLevelProperty(Property.ID, Property.Level);
            if (levelproperty == null)
                return;
        }
		
		MaxHP = (int)levelproperty.MAXHP;
		AttPoint = (int)levelproperty.Attack;
		DefPoint = (int)levelproperty.Defence;
		CharacterRecover = levelproperty.HPRecover;
		CharacterCritical = levelproperty.Critical;
		CharacterAgility = levelproperty.Agility;
	}
	
	/// <summary>
	/// Treats the rate as a percent of the point: 1000 at rate 10 gives 100. A rate of exactly 0
	/// returns 0 at once.
	/// </summary>
	private float GetAttributRate(int _nPoint, float _Rate)
	{
		if(_Rate == 0f) 
			return 0f;
		
		float RateValue = 0;
		
		RateValue = (float)_nPoint * (_Rate / 100);
		
		return RateValue;
	}

	private PvpWinsReviseProperty m_pvpwinsProperty;

	public void AdjustAllStateDelegate()
	{
		AdjustAllStateDelegate(null);
	}
	
	
	// 펫배틀 통산 승부처 예외
	private PetBattleWinsReviseProperty m_petbattlewinsProperty = null;
	
	/// <summary>
	/// Returns at once when the default mode is the only battle field. Otherwise the order matters:
	/// level stats reset the bases, balance and pet-battle data are loaded before MaxHP is read,
	/// and conditions are cleared before the snapshot is taken.
	/// </summary>
	public void AdjustAllStateDelegate(LevelStatusProperty property)
	{
		if (WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_Default))
		{
			return;
		}
		
		SetLevelStatus(property);
		
		GetBalanceRate();
		
		m_petbattlewinsProperty = GetPetBattleAddState();
		
		// Total HP is refilled to the computed MaxHP; own HP in m_HP is not changed.
		m_TotalHP.Value = MaxHP;
		m_TotalMaxHP.Value = MaxHP;
		m_TotalMP.Value = (int)(MaxMP * m_balancempRate);
		m_TotalMaxMP.Value = (int)(MaxMP * m_balancempRate);
		
		// Nav speed comes from MoveSpeed, where the Move_Speed attribute scales the base, and the
		// run state's default speed copies it.
		m_navAgent.speed = MoveSpeed;
		RunState runState = Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
		if (runState != null)
			runState.DefaultSpeed = m_navAgent.speed;

		AttackState attackState = Machine.GetState(StateGroupType.Character, StateType.attack) as AttackState;
		if (attackState != null)
			attackState.DefaultSpeed = AttackSpeed;

		EmptySkill();
		// Drops every condition and its component, so the snapshot below holds values without any
		// condition bonus.
		RemoveDamageAction();
		
		InitAdjustPoint();
		
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
		{
			NavAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
		}
		else
		{
			NavAgent.obstacleAvoidanceType = ObstacleAvoidanceType.MedQualityObstacleAvoidance;
		}
	}
	
	/// <summary>
	/// Only updates keys that InitAdjustPoint has created; before that first snapshot the call does
	/// nothing.
	/// </summary>
	public void SetAdjustPoint(AdjustSecure adjust, int value)
	{
		if (m_adjustsecureList.ContainsKey(adjust) == false)
			return;
		
		m_adjustsecureList[adjust].SetValue(value);
	}

	private BattleProperty m_MyBattleProperty;
	private BattleProperty m_StageBattleProperty;
	
	/// <summary>
	/// Rates from the player table, the stage table and the plunder tower are added up from 0, and
	/// a total of 0 means no scaling. Example: HP rate 1.2 with add 50 turns 1000 into 1250; two
	/// rates of 1.2 and 1.1 add to 2.3.
	/// </summary>
	public void InitBattleProperty()
	{
		float hprate = 0;
		int hpadd = 0;
		float atkrate = 0;
		int atkadd = 0;
		float defrate = 0;
		int defadd = 0;
		
		int currentSelectid = QuestManager.Instance.selectedquest.ID;
		
		InitMyBattle(currentSelectid, ref  hprate, ref hpadd, ref atkrate, ref atkadd, ref defrate, ref defadd);
		
		InitStageBattle(currentSelectid, ref  hprate, ref hpadd, ref atkrate, ref atkadd, ref defrate, ref defadd);

		InitSeizerTowerBattle(ref  hprate, ref hpadd, ref atkrate, ref atkadd);
		
		// MaxHP is read as the computed total and written as the new base; total HP is then set to
		// the new value.
		MaxHP = (int)((MaxHP * ((hprate == 0) ? 1.0f : hprate)) + hpadd);
		TotalHP = MaxHP;
		
		AttPoint = (int)((AttPoint * ((atkrate == 0) ? 1.0f : atkrate)) + atkadd);
		DefPoint = (int)((DefPoint * ((defrate == 0) ? 1.0f : defrate)) + defadd);
	}
	
	/// <summary>
	/// Keyed by the selected quest and this character's ID; the found entry is kept for
	/// InitBattleScale.
	/// </summary>
	private void InitMyBattle(int selectid, ref float hprate, ref int hpadd, ref float atkrate
	                          , ref int atkadd, ref float defrate, ref int defadd)
	{
		m_MyBattleProperty = BattleTable.GetBattleProperty(selectid, Property.ID);
		if (m_MyBattleProperty == null)
			return;
		
		hprate += m_MyBattleProperty.HP_Rate;
		hpadd += m_MyBattleProperty.HP_Add;
		atkrate += m_MyBattleProperty.ATK_Rate;
		atkadd += m_MyBattleProperty.ATK_Add;
		defrate += m_MyBattleProperty.DEF_Rate;
		defadd += m_MyBattleProperty.DEF_Add;
	}
	
	private void InitStageBattle(int selectid, ref float hprate, ref int hpadd, ref float atkrate
	                             , ref int atkadd, ref float defrate, ref int defadd)
	{
		// ID 0 selects the stage-wide entry that applies to every character in the quest.
		m_StageBattleProperty = BattleTable.GetBattleProperty(selectid, 0);
		if (m_StageBattleProperty == null)
			return;
		
		hprate += m_StageBattleProperty.HP_Rate;
		hpadd += m_StageBattleProperty.HP_Add;
		atkrate += m_StageBattleProperty.ATK_Rate;
		atkadd += m_StageBattleProperty.ATK_Add;
		defrate += m_StageBattleProperty.DEF_Rate;
		defadd += m_StageBattleProperty.DEF_Add;
	}

	private void InitSeizerTowerBattle(ref float hprate, ref int hpadd, ref float atkrate
	                                   , ref int atkadd)
	{
		// Applies only in plunder mode when the tower has guards, and adds only HP and attack
		// terms.
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder) == false)
			return;

		PKT_FindPlunderSeizerResult result = cPacketManager.Instance.Allocate<PKT_FindPlunderSeizerResult>((uint)ePacketID.PKT_FindPlunderSeizerResult);

		if (result.PlunderTower == null || result.PlunderTower.GuardCount <= 0)
			return;

		SeizerTowerBattleProperty property = NonePropertyTable<SeizerTowerBattleTable>.Instacne.GetProperty(result.PlunderTower.Level);
		if (property == null)
			return;

		hprate += property.HP_Rate;
		hpadd += property.HP_Add;
		atkrate += property.ATK_Rate;
		atkadd += property.ATK_Add;
	}

	/// <summary>
	/// Quest mode only. One difficulty rate scales HP, attack and defence alike, and unknown levels
	/// use the Normal rate: at 1.5, HP 1000 becomes 1500.
	/// </summary>
	public void InitLevelOfDifficulty()
	{
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest) == false)
			return;
		
		float hprate = 0;
		switch (QuestManager.Instance.StageLevel)
		{
		case e_STAGE_LEVEL.Normal: 
			hprate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Normal_Rate);
			break;
		case e_STAGE_LEVEL.Hard:
			hprate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Hard_Rate);
			break;
		case e_STAGE_LEVEL.Hero: 
			hprate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Hero_Rate);
			break;
		default: 
			hprate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Normal_Rate);
			break;
		}
		
		
		MaxHP = (int)(MaxHP * hprate);
		TotalHP = MaxHP;
		
		AttPoint = (int)(AttPoint * hprate);
		DefPoint = (int)(DefPoint * hprate);
	}
	
	private Transform m_myanimationTrans = null;
	/// <summary>
	/// Uses the first Animation component's transform and caches it only when one is found.
	/// </summary>
	public Transform MyAnimationTrans
	{
		get
		{
			if (m_myanimationTrans == null)
			{
				Animation anim = MyTransform.GetComponentInChildren<Animation>();
				if (anim == null)
					return null;
				
				m_myanimationTrans = anim.transform;
			}
			return m_myanimationTrans;
		}
	}
	
	//전투 테이블 스케일 적용
	public void InitBattleScale()
	{
		// Needs InitBattleProperty to have found a player entry; the scale multiplies, so repeated
		// calls compound.
		if (m_MyBattleProperty == null)
			return;
		
		MyAnimationTrans.localScale *= m_MyBattleProperty.Scale;
	}
	
	public void InitUnlimitedBalance(UnlimitedBalanceProperty property)
	{
		if (property == null)
			return;
		
		// A rate of 0 counts as 1, and the flat add is truncated to int before it is added.
		MaxHP = (int)(MaxHP * ((property.HP_RATE == 0) ? 1.0f : property.HP_RATE) + (int)property.HP_ADD);
		TotalHP = MaxHP;
		
		AttPoint = (int)(AttPoint * ((property.ATK_RATE == 0) ? 1.0f : property.ATK_RATE) + (int)property.ATK_ADD);
		DefPoint = (int)(DefPoint * ((property.DEF_RATE == 0) ? 1.0f : property.DEF_RATE) + (int)property.DEF_ADD);
	}

	// 점령전 몬스터
	public void InitSeizerMonsterBalance(MissionMonsterProperty property)
	{
		// Unlike InitUnlimitedBalance there is no zero check, so a rate of 0 with add 500 makes
		// max HP 500; defence is not changed.
		if (property == null) return;

		MaxHP = (int)((MaxHP * property.HP_RATE) + (int)property.HP_ADD);
		TotalHP = MaxHP;

		AttPoint = (int)((AttPoint * property.ATK_RATE) + (int)property.ATK_ADD);
	}

	// 점령전 수호룡
	public void InitSeizerGuardianBalance(MissionGuardianProperty property)
	{
		if(property == null) return;

		// Pet base stats are rebuilt first when a level is given, so the rates below scale the
		// pet's base.
		if(property.PetLevel != 0)
			InitPetStatus(property.PetLevel, property.PetEnchantLevel);

		MaxHP = (int)((MaxHP * property.HP_RATE) + (int)property.HP_ADD);
		TotalHP = MaxHP;
		
		AttPoint = (int)((AttPoint * property.ATK_RATE) + (int)property.ATK_ADD);
	}

	/// <summary>
	/// Does nothing for non-pets. Base, level bonus and enchant bonus are summed, each enchant
	/// bonus truncated to int, and HP is refilled to the new max.
	/// </summary>
	private void InitPetStatus(int level, int enchant)
	{
		if (m_petProperty == null)
			return;

		float hp = m_petProperty.Hp + PetTable.GetAddHP(m_petProperty, level) + (int)PetEnchantInfoTable.AddHPEnchant(m_petProperty, enchant, level);
		float att = m_petProperty.Attack + PetTable.GetAddAttack(m_petProperty, level) + (int)PetEnchantInfoTable.AddAttackEnchant(m_petProperty, enchant, level);
		float def = m_petProperty.Defence + PetTable.GetAddDefence(m_petProperty, level) + (int)PetEnchantInfoTable.AddDefenceEnchant(m_petProperty, enchant, level);

		MaxHP = (int)hp;
		HP = MaxHP;

		AttPoint = (int)att;
		DefPoint = (int)def;
	}
	
	public void InitUnlimitiedScale(UnlimitedBalanceProperty property)
	{
		if (property == null)
			return;
		
		// Scale multiplies the current scale, as do the seizer monster and guardian variants
		// below, so repeated calls compound.
		MyAnimationTrans.localScale *= property.SCALE;
	}

	public void InitSeizerMonScale(MissionMonsterProperty property)
	{
		if (property == null)
			return;
		
		MyAnimationTrans.localScale *= property.Scale;
	}

	public void InitSeizerGuardianScale(MissionGuardianProperty property)
	{
		if(property == null) return;

		MyAnimationTrans.localScale *= property.Scale;
	}
	
	/// <summary>
	/// Snapshots the values for each AdjustSecure from ATT up to MAX; keys not listed here store 0.
	/// Decimal stats are kept in thousandths: critical 12.3456 becomes 12345.
	/// </summary>
	private void InitAdjustPoint()
	{
		for (int point = (int)AdjustSecure.ATT; point < (int)AdjustSecure.MAX; ++point)
		{
			int value = 0;
			if (point == (int)AdjustSecure.ATT)
				value = AttPoint;
			else if (point == (int)AdjustSecure.DEF)
				value = DefPoint;
			else if (point == (int)AdjustSecure.HP_RECOVER)
				value = (int)(HPRecover * 1000.0f);
			else if (point == (int)AdjustSecure.CRITICAL)
				value = (int)(Critical * 1000.0f);
			else if (point == (int)AdjustSecure.AGILITY)
				value = (int)(Agility * 1000.0f);
			
			SecureValueInt val = null;
			// An existing wrapper gets the new value through SetValue instead of being replaced.
			if (!m_adjustsecureList.ContainsKey((AdjustSecure)point))
			{
				val = new SecureValueInt(value);
				m_adjustsecureList.Add((AdjustSecure)point, val);
			}
			else
			{
				val = m_adjustsecureList[((AdjustSecure)point)];
				val.SetValue(value);
				m_adjustsecureList[((AdjustSecure)point)] = val;
			}
		}
	}
	
	/// <summary>
	/// HP_RECOVER, CRITICAL and AGILITY are read as decimals; a key not yet snapshotted returns 0.
	/// </summary>
	public float GetAdjustPoint(AdjustSecure secure)
	{
		bool isdecimal = false;
		if (secure == AdjustSecure.HP_RECOVER || secure == AdjustSecure.CRITICAL || secure == AdjustSecure.AGILITY)
			isdecimal = true;
			
		return GetAdjustPoint(secure, isdecimal);
	}
	
	private float GetAdjustPoint(AdjustSecure secure, bool isdecimal)
	{
		if (m_adjustsecureList.ContainsKey(secure) == false)
			return 0.0f;
		
		// Decimal keys (HP_RECOVER, CRITICAL, AGILITY) are divided back by 1000; the others come
		// back as the stored integer.
		float retval = (int)m_adjustsecureList[secure];
		
		if (isdecimal)
			return (retval / 1000.0f);
		
		return retval;
	}

	/// <summary>
	/// The base max HP, without attributes, balance or conditions.
	/// </summary>
	public int CharacterMaxHP
	{
		get { return m_maxHP.Value; }
	}

	/// <summary>
	/// Example: base 1000 with MAXHp_Rate 10 adds 100, a MaxHP attribute of 200 gives 1300, balance
	/// 0.8 gives 1040, and a MAXHP condition of 50 gives 1090; the MAXHP_Rate condition is applied
	/// last.
	/// </summary>
	public int MaxHP
	{
		get
		{
				float maxhpValue = (float)CharacterMaxHP;
				float r_pointValue = 0;

				r_pointValue = this.GetAttributRate(CharacterMaxHP, GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.MAXHp_Rate));

				maxhpValue += r_pointValue;
				maxhpValue += GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.MaxHP);

				maxhpValue *= m_balancehpRate;

				maxhpValue += (m_pvpwinsProperty == null ? 0 : m_pvpwinsProperty.AddHP);
				maxhpValue += (m_petbattlewinsProperty == null ? 0	: m_petbattlewinsProperty.AddHP);
				maxhpValue += (int)GetDamageConditonValue(DamageAction.MAXHP);
				
				if (IsDamageAction(DamageAction.MAXHP_Rate) == true)
				{
					float tempRate = GetDamageConditonValue(DamageAction.MAXHP_Rate);
					maxhpValue = GameUtil.GetDamageConditionRateValue(maxhpValue, tempRate);
				}

				return (int)(maxhpValue);
		}
		// Writes the base and the displayed max together, so a read-scale-write cycle folds all
		// current bonuses into the base.
		set
		{
			m_maxHP.Value = value;
			m_TotalMaxHP.Value = value;
		}
	}

	/// <summary>
	/// Clamps negative values to 0 but does not cap at TotalMaxHP; TotalMP below follows the same
	/// rule.
	/// </summary>
	public int TotalHP
	{
		get { return m_TotalHP.Value; }
		set
		{
			if (value < 0)
				m_TotalHP.Value = 0;
			else
				m_TotalHP.Value = value;
		}
	}

	public int TotalMaxHP
	{
		get { return m_TotalMaxHP.Value; }
		set { m_TotalMaxHP.Value = value; }
	}

	/// <summary>
	/// Exact comparison, so a total above the max counts as not full.
	/// </summary>
	public bool IsFullHP()
	{
		if(TotalMaxHP == TotalHP)
			return true;
		return false;
	}

	public bool IsFullMP()
	{
		if(TotalMaxMP == TotalMP)
			return true;
		return false;
	}

	public int TotalMP
	{
		get { return m_TotalMP.Value; }
		set
		{
			if (value < 0)
				m_TotalMP.Value = 0;
			else
				m_TotalMP.Value = value;
		}
	}

	public int TotalMaxMP
	{
		get { return m_TotalMaxMP.Value; }
		set { m_TotalMaxMP.Value = value; }
	}

	/// <summary>
	/// Capped at 1. A zero max gives Infinity, which is capped, or NaN when HP is also 0, which is
	/// returned as is.
	/// </summary>
	public float HPRate
	{
		get 
		{
			float rate = (float)TotalHP / (float)TotalMaxHP;	
			
			if ((float)rate > 1.0f)
				rate = 1.0f;
			return rate;
		}
	}

	/// <summary>
	/// Unlike HP, negative values are not clamped here.
	/// </summary>
	public int MP
	{
		get
		{
			return m_MP.Value;
		}
		set
		{
			m_MP.Value = value;
			m_TotalMP.Value = value;
		}
	}

	/// <summary>
	/// Adds only the MaxMP attribute; the balance MP rate is applied when AdjustAllStateDelegate
	/// fills the totals.
	/// </summary>
	public int MaxMP
	{
		get
		{
			float maxmp = m_maxMP.Value;
			maxmp += GetItemAttributeEnchantPointTotal((int)ItemAttribute_Type.MaxMP);
			return (int)maxmp;
		}
		set
		{
			m_maxMP.Value = value;
			m_TotalMaxMP.Value = value;
		}
	}

	public float MPRate
	{
		get
		{
			float rate = (float)TotalMP / (float)TotalMaxMP ;
			if (rate > 1.0f)
				rate = 1.0f;
			return rate;
		}
	}

	/// <summary>
	/// Refills only the displayed totals, not own HP and MP.
	/// </summary>
	public void MaxStat()
	{
		TotalHP = TotalMaxHP;
		TotalMP = TotalMaxMP;
	}

	public DelegateSecrueProperty<int> HPdele 		{ get { return m_HP; } }
	public DelegateSecrueProperty<int> MaxHPdele 	{ get { return m_maxHP; } }

	public DelegateSecrueProperty<int> TotalHPDelegate		{ get { return m_TotalHP; } }
	public DelegateSecrueProperty<int> TotalMaxHPDelegate 	{ get { return m_TotalMaxHP; } }

	public DelegateSecrueProperty<int> MPdele 		{ get { return m_MP; } }
	public DelegateSecrueProperty<int> MaxMPdele 		{ get { return m_maxMP; } }
	public DelegateSecrueProperty<int> TotalMPDelegate		{ get { return m_TotalMP; } }
	public DelegateSecrueProperty<int> TotalMaxMPDelegate 	{ get { return m_TotalMaxMP; } }

	/// <summary>
	/// Target's current total HP minus the damage GameUtil predicts this character will deal; 0
	/// without a target.
	/// </summary>
	public int targetPREHP
	{
		get
		{
			if (Target == null)
				return 0;
			
			return Target.TotalHP - GameUtil.GetPreDamage(this, Target);
		}
	}

	/// <summary>
	/// True without a target or while the prediction leaves the target alive.
	/// </summary>
	public bool IsTargetAttackable
	{
		get
		{
			if (m_target == null)
				return true;

			if (targetPREHP > 0)
				return true;

			return false;
		}
	}

	public bool IsSkillUseble
	{
		get
		{
			return (IsDamageAction(DamageAction.NONE_ATTACK) == false);
		}
	}

	/// <summary>
	/// A suicide rate of exactly 0 or 1 turns this off. Example: rate 0.3 with HP at 250/1000 =
	/// 0.25 makes it possible.
	/// </summary>
	public bool IsSuicidePossible
	{
		get
		{
			if (Property.SuicideRate == 0.0f ||
				Property.SuicideRate == 1.0f)
			{
				return false;
			}

			if (HPRate >= Property.SuicideRate)
				return false;

			return true;
		}
	}

	/// <summary>
	/// While a buff skill (bufftype not 0) is active, the die state no longer blocks; spawn targets
	/// always pass. IsAttackable below follows the same rules.
	/// </summary>
	public bool IsDefenceAble
	{
		get
		{
			if (currentskillAttackStyle == null || currentskillAttackStyle.bufftype == 0)
			{
				if (this.IsSpawnTarget) { return true; }

				if (this.AICombat == null) { return false; }
				if (this.Machine == null) { return false; }

				if (Machine.IsEnable(StateGroupType.Character, StateType.die) == true) { return false; }
				if (Machine.IsEnable(StateGroupType.Character, StateType.respawn) == true) { return false; }
				if (Machine.IsEnable(StateGroupType.Character, StateType.Revive) == true) { return false; }				
			}
			else
			{
				if (this.IsSpawnTarget) { return true; }
				
				if (this.AICombat == null) { return false; }                
				if (this.Machine == null) { return false; }
				
				if (Machine.IsEnable(StateGroupType.Character, StateType.respawn) == true) { return false; }
				if (Machine.IsEnable(StateGroupType.Character, StateType.Revive) == true) { return false; }
			}
			
			return true;
		}
	}

	public bool IsAttackable
	{
		get
		{
			if (currentskillAttackStyle == null || currentskillAttackStyle.bufftype == 0)
			{
				if (this.IsSpawnTarget) { return true; }

                if (this.AICombat == null) { return false; }
                if (this.Machine == null) { return false; }

                if (Machine.IsEnable(StateGroupType.Character, StateType.die) == true) { return false; }
                if (Machine.IsEnable(StateGroupType.Character, StateType.respawn) == true) { return false; }
                if (Machine.IsEnable(StateGroupType.Character, StateType.Revive) == true) { return false; }				
			}
			else
			{
				if (this.IsSpawnTarget) { return true; }
				
                if (this.AICombat == null) { return false; }                
                if (this.Machine == null) { return false; }
				
                if (Machine.IsEnable(StateGroupType.Character, StateType.respawn) == true) { return false; }
                if (Machine.IsEnable(StateGroupType.Character, StateType.Revive) == true) { return false; }
			}
			
			return true;
		}
	}

	public bool IsSpawnTarget { get; set; }

	/// <summary>
	/// Same as IsAttackable without the buff branch, and knock-down also blocks it.
	/// </summary>
	public bool isInAttack
	{
		get
		{
			if (IsSpawnTarget) { return true; }
			if (this.AICombat == null) { return false; }
			if (this.Machine == null) { return false; }
			if (Machine.IsEnable(StateGroupType.Character, StateType.die) == true) { return false; }
			if (Machine.IsEnable(StateGroupType.Character, StateType.knockdownstate) == true) { return false; }
			if (Machine.IsEnable(StateGroupType.Character, StateType.respawn) == true) { return false; }
			if (Machine.IsEnable(StateGroupType.Character, StateType.Revive) == true) { return false; }
				
			return true;
		}
	}

	private DeadState    m_deadState;
	/// <summary>
	/// A missing state machine counts as dead and a machine without a die state counts as alive;
	/// the die state is cached once found.
	/// </summary>
	public bool IsDead
	{
		get
		{
			if (Machine == null)
				return true;
			if (m_deadState == null)
				m_deadState = Machine.GetState(StateGroupType.Character, StateType.die) as DeadState;
			if (m_deadState == null)
				return false;
			return m_deadState.enabled;
		}
	}

	private bool m_isHero;
	private bool m_isPartyMember;

	private bool m_isPet = false;
	/// <summary>
	/// A character is a pet by its own flag or by having an owner; IsPetFlag reads only the flag.
	/// </summary>
	public bool IsPet
	{
		get { return m_isPet || m_petOwner != null; }
		set { m_isPet = value; }
	}


	private bool m_IsFriend = false;
	public bool IsFriend
	{
		get { return m_IsFriend; }
		set { m_IsFriend = value; }
	}

	private Character m_spawnPet = null;
	public Character SpawnPet
	{
		get { return m_spawnPet; }
		set { m_spawnPet = value; }
	}

	public bool IsSpawnPet
	{
		get { return m_isspawnPet; }
		set { m_isspawnPet = value; }
	}

	public bool IsPetFlag
	{
		get { return m_isPet; }
	}

	private bool m_isspawnPet = false;
	private Character m_petOwner = null;
	public Character PetOwner
	{
		get { return m_petOwner; }
		set { m_petOwner = value; }
	}

	private Material m_defaultMaterial = null;
	public Material DefaultMaterial
	{
		get{ return m_defaultMaterial; }
		set{ m_defaultMaterial = value; }
	}

	/// <summary>
	/// Sets the hero flag without the stat loading that the Hero setter performs.
	/// </summary>
	public void OnlyFlagHero(bool ishero)
	{
		m_isHero = ishero;
	}

	/// <summary>
	/// Setting true creates the max HP and MP snapshots once, adds enchant bonuses from the status
	/// table and refills HP and MP; setting false only clears the flag.
	/// </summary>
	public bool Hero
	{
		get
		{
			return m_isHero;
		}
		set
		{
			m_isHero = value;

			if (value == true)
			{
				if (Main.Instance.SelectChrInfo != null)
				{
					if (secMAXHP == null)
						secMAXHP = new SecureValueInt(Main.Instance.SelectChrInfo.Hp);
					if (secMAXMP == null)
						secMAXMP = new SecureValueInt(Main.Instance.SelectChrInfo.Mp);
				}
				
				if(Main.Instance.SelectChrInfo != null)
				{
					int hp = 0;
					int mp = 0;
					
					// Keys are Index*100 + Enchant_0 for HP and Index*100 + 10 + Enchant_1 for MP:
					// index 3 with enchants 2 and 5 gives 302 and 315. Both need Chrdatainfo and
					// table entries.
					int keyCitemcode1 = Chrdatainfo.Index * 100 + Chrdatainfo.Enchant.Enchant_0;
					hp = Table<StatusTable, StatusProperty>.GetProperty(keyCitemcode1).IncreaseStat;
					
					int keyCitemcode2 = Chrdatainfo.Index * 100 + 10 + Chrdatainfo.Enchant.Enchant_1;
					mp = Table<StatusTable, StatusProperty>.GetProperty(keyCitemcode2).IncreaseStat;
					
					
					MaxHP = MAXHP() + hp;
					MaxMP = MAXMP() + mp;
				}
				else
				{
					// Without a selected character the max values are copied from the main
					// character's table data.
					MaxHP = WorldManager.Instance.MainCharacter.Property.Hp;
					MaxMP = WorldManager.Instance.MainCharacter.Property.Mp;
				}
				
				HP = MaxHP;
				MP = MaxMP;
			}
		}
	}

	public bool PartyMember
	{
		get { return m_isPartyMember; }
		set { m_isPartyMember = value; }
	}

	private bool m_defencetowerMob = false;
	public bool DefenceTowerMob
	{
		get { return m_defencetowerMob; }
		set { m_defencetowerMob = value; }
	}

	public bool IsBoss = false;
	public Character m_clickobject = null;
	public Character ClickObject
	{
		get { return m_clickobject; }
		set { m_clickobject = value; }
	}

	public bool IsQuestBoss { get; set; }
	public bool IsUnlimitedBoss { get; set; }
	public bool IsIntrusionBoss { get; set; }
	
	public bool IsBossMonster
	{
		get { return IsQuestBoss || IsUnlimitedBoss || IsIntrusionBoss; }
	}
	
	public bool IsIntrusionGroup { get; set; }
	
	/// <summary>
	/// Only true acts, and it needs the AI state created by Initilize.
	/// </summary>
	public bool HPTransUsed
	{
		set
		{
			if (value == true)
				m_AIControl.SetUsed();
		}
	}

	/// <summary>
	/// Inverse of the AI's Donotuseskill flag.
	/// </summary>
	public bool RanDomSkill
	{
		get { return !m_AIControl.Donotuseskill; }
		set { m_AIControl.Donotuseskill = !value; }
	}

	private List<Character> m_groupmonsterList = new List<Character>();
	public List<Character> GroupMonsterList
	{
		get { return m_groupmonsterList; }
	}

	private QuestNavigation m_questnavComponent = null;
	public QuestNavigation QuestNavComponent
	{
		get { return m_questnavComponent; }
		set { m_questnavComponent = value; }
	}
	
	/// <summary>
	/// Turns off the die state, restores the default character states, refills the totals and turns
	/// the collider back on.
	/// </summary>
	public void Revive()
	{
		Machine.GetState(StateGroupType.Character, StateType.die).enabled = false;
		
		Machine.EnableDefaultState(StateGroupType.Character);
		
		MaxStat();
		this.collider.enabled = true;
	}

	public CharacterDataInfo Chrdatainfo
	{
		get
		{
			return m_chrdatainfo;
		}
		// A null assignment is stored and nothing else happens. Otherwise equipment lists are
		// cleared, shown equipment is removed, and the packet manager's user info result must
		// exist for the rebuild to continue.
		set
		{
			m_chrdatainfo = value;
			if (m_chrdatainfo == null) return ;

			if (m_equipList == null)
				m_equipList = new List<MasterItemsProperty>();
			else
				m_equipList.Clear();

			if(m_EquipInfoList == null)
				m_EquipInfoList = new List<ItemInfo>();
			else
				m_EquipInfoList.Clear();
			
			GameObjGenerator.Instance.UnEquip(this);

			if( cPacketManager.Instance == null ) return ;

			PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();
			if( result == null ) return ;

			if (m_chrdatainfo != null)
			{
				// MasterItemsProperty
				for(int i = 0; i < 5; ++i)
				{
					MasterItemsProperty data = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(m_chrdatainfo.GetEquipIndex(i));
					if (data == null)
						continue;

					m_equipList.Add(data);
				}

				// ItemInfo
				for(int i = 0; i < 5; ++i)
				{
					ItemInfo itemInfo = m_chrdatainfo.EquipItems[i];
					if (itemInfo.Index == 0)
						continue;
					
					m_EquipInfoList.Add(itemInfo);
				}


				// Shows every unique item except those of ItemType 104.
				foreach (int index in m_chrdatainfo.UniqeEquipIndexList)
				{
					ItemProperty uniqueItemProp = Table<ItemTable, ItemProperty>.GetProperty(index);
					if (uniqueItemProp == null)
						continue;

					if (uniqueItemProp.ItemType == 104)
						continue;

					GameObjGenerator.Instance.ApplyEquipment(this, uniqueItemProp);
				}

				// Recomputes attributes from the packet data for this character UID, which also
				// runs AdjustAllStateDelegate.
				this.ResetEquipAttributeItem(value.CharacterUID);
			}
		}
	}

	/// <summary>
	/// Same storage rule as the attack point, using secKillcount from Awake while it exists and the
	/// plain field otherwise.
	/// </summary>
	public int Killcount
	{
		get
		{
			if (secKillcount == null)
				return m_killcount;
			return (int)secKillcount;
		}
		set
		{
			if (secKillcount != null)
				secKillcount.SetValue(value);
			m_killcount = value;
		}
	}

	public bool MantalCrash
	{
		get
		{
			return mantalcrash;
		}
		set
		{
			mantalcrash = value;
		}
	}

	/// <summary>
	/// Assigns the property without loading stats or looking up the pet entry, so m_petProperty
	/// keeps its earlier value.
	/// </summary>
	public void SetOnlyProperty(CharacterProperty property)
	{
		m_characterproperty = property;
	}

	/// <summary>
	/// Needs a non-null value. A pet ID takes HP, MP, attack and defence from the pet table;
	/// recover, critical, agility and speeds always come from the character property.
	/// </summary>
	public CharacterProperty Property
	{
		get
		{
			return m_characterproperty;
		}
		set
		{
			m_characterproperty = value;

			m_petProperty = Table<PetTable, PetProperty>.GetProperty(m_characterproperty.ID);

			if (m_petProperty == null)
			{
				HP = m_characterproperty.Hp;
				MP = m_characterproperty.Mp;
				MaxHP = m_characterproperty.Hp;
				MaxMP = m_characterproperty.Mp;
				CharacterRecover = m_characterproperty.Hprecover;
				CharacterCritical = m_characterproperty.Critical;
				CharacterAgility = m_characterproperty.Agility;
				CharacterAttackSpeed = m_characterproperty.AtkSpeed;
				CharacterMoveSpeed = m_characterproperty.Speed;
				
				
				m_attPoint = m_characterproperty.Attack;
				if (secAttPoint != null)
					secAttPoint.SetValue(m_attPoint);
				m_defPoint = m_characterproperty.Defence;
				if (secDefPoint != null)
					secDefPoint.SetValue(m_defPoint);
			}
			else
			{
				HP = m_petProperty.Hp;
				MP = m_petProperty.Mp;
				MaxHP = m_petProperty.Hp;
				MaxMP = m_petProperty.Mp;
				CharacterRecover = m_characterproperty.Hprecover;
				CharacterCritical = m_characterproperty.Critical;
				CharacterAgility = m_characterproperty.Agility;
				CharacterAttackSpeed = m_characterproperty.AtkSpeed;
				CharacterMoveSpeed = m_characterproperty.Speed;


				m_attPoint = m_petProperty.Attack;
				if (secAttPoint != null)
					secAttPoint.SetValue(m_attPoint);
				m_defPoint = m_petProperty.Defence;
				if (secDefPoint != null)
					secDefPoint.SetValue(m_defPoint);
			}
			
			// Loads attack and defence styles for the move machine. If the defence style is
			// missing it returns before assigning it, and IsNPC is set when the defence style has
			// a job state entry.
			if (this.MoveMachine != null)
			{
				AttackStyleProperty attackstyleProp = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(m_characterproperty.AttackStyle);
				this.MoveMachine.attackStyleList = attackstyleProp;
				
				AttackStyleProperty defenceProp = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(m_characterproperty.DefenceStyle);
				if (defenceProp == null) return;

				this.MoveMachine.defenceStyleList = defenceProp;

				if( defenceProp == null ) return ;
				if( defenceProp.AttackList.Find( rhs => rhs.state == StateType.jobstate) != null )
				{
					IsNPC = true;
				}
			}
		}
	}

	public PetProperty PetProperty { get { return m_petProperty; } }

	public Monster PositionData
	{
		set
		{
			SetPosition(value.position, value.rotation);
		}
	}
	/// <summary>
	/// When a background exists, the nav agent is turned off around the move and turned back on at
	/// the new spot.
	/// </summary>
	public void SetPosition(Vector3 position, float rotate)
	{
		GameObject back = WorldManager.Instance.BackGround;
		if( back != null )
			this.NavAgent.enabled = false;
		
		this.transform.localPosition = position;
		this.transform.localRotation = Quaternion.Euler(0.0f, rotate, 0.0f);
		
		if( back != null )
			this.NavAgent.enabled = true;
	}

	private Transform           m_effectDummy       = null;

	/// <summary>
	/// Cached from the weapon bone's child named "effect_dummy"; SetAttachItem refreshes it when a
	/// hand item is attached.
	/// </summary>
	public Transform EffectDummy
	{ 
		get
		{
			if (m_effectDummy == null)
				m_effectDummy = FindEffectDummy();
			return m_effectDummy;
		}
	}

	private Transform FindEffectDummy()
	{
		if (WeaponTrans == null)
			return null;

		Transform[] trans = WeaponTrans.GetComponentsInChildren<Transform>();
		for (int i = 0; i < trans.Length; ++i)
		{
			if (trans[i].name == "effect_dummy")
				return trans[i];
		}
		
		return null;
	}

	/// <summary>
	/// Checks the R_Weapon socket before L_Weapon; once an entry exists its object is returned even
	/// when empty. WeaponTrans below uses the same order for the bone.
	/// </summary>
	public GameObject Weapon
	{
		get
		{
			if (m_socketInfos.ContainsKey(EquipSlotType.R_Weapon))
				return m_socketInfos[EquipSlotType.R_Weapon].goSocket;
			else if (m_socketInfos.ContainsKey(EquipSlotType.L_Weapon))
				return m_socketInfos[EquipSlotType.L_Weapon].goSocket;

			return null;
		}
	}

	public Transform WeaponTrans
	{
		get
		{
			if (m_socketInfos.ContainsKey(EquipSlotType.R_Weapon))
				return m_socketInfos[EquipSlotType.R_Weapon].trBone;
			else if (m_socketInfos.ContainsKey(EquipSlotType.L_Weapon))
				return m_socketInfos[EquipSlotType.L_Weapon].trBone;
			
			return null;
		}
	}

	private Dictionary<EquipSlotType, SocketInfo>				m_socketInfos = new Dictionary<EquipSlotType, SocketInfo>();
	public Dictionary<EquipSlotType, SocketInfo> SockInfo
	{
		get { return m_socketInfos; }
		set { m_socketInfos = value; }
	}

	/// <summary>
	/// Drops all socket entries, with their object references, and rebuilds bone lookups and
	/// default item names.
	/// </summary>
	public void ResetSockInfo()
	{
		SockInfo.Clear();
		CreatePartsTransform();
	}

	/// <summary>
	/// Treats EquipSlotType values as 0 to n-1. Each new slot gets its bone name, and slots without
	/// a named bone use the left hand.
	/// </summary>
	private void CreatePartsTransform()
	{
		for (int i = 0; i < Enum.GetValues(typeof(EquipSlotType)).Length; i++)
		{
			if (m_socketInfos.ContainsKey((EquipSlotType)i) == false)
			{
				SocketInfo sockinfo = new SocketInfo();
				if (i == (int)EquipSlotType.LeftHand)
					sockinfo.boneName = m_parts_lefthand;
				else if (i == (int)EquipSlotType.RightHand)
					sockinfo.boneName = m_parts_righthand;
				else if (i == (int)EquipSlotType.Wing)
					sockinfo.boneName = m_parts_wing;
				else if (i == (int)EquipSlotType.Protect)
					sockinfo.boneName = m_parts_protect;

				// 펫 무기
				else if (i == (int)EquipSlotType.L_Weapon)
					sockinfo.boneName = m_parts_lweapon;
				else if (i == (int)EquipSlotType.R_Weapon)
					sockinfo.boneName = m_parts_rweapon;

				else
					sockinfo.boneName = m_parts_lefthand;

				m_socketInfos.Add((EquipSlotType)i, sockinfo);
			}
			
			// Each slot keeps the first child transform whose name matches its bone name exactly.
			Transform[] bones = this.gameObject.GetComponentsInChildren<Transform>();
			foreach (Transform t in bones)
			{
				if (m_socketInfos[(EquipSlotType)i].boneName == t.name)
				{
					m_socketInfos[(EquipSlotType)i].trBone = t;
					break;
				}
			}
		}

		if (Property == null)
			return;

		if (Table<EquipSetTable, EquipSet>.DataList == null || Table<EquipSetTable, EquipSet>.DataList.Length == 0)
			return;

		EquipSet equipset = Table<EquipSetTable, EquipSet>.GetProperty(Property.ID);
		if (equipset == null)
			return;

		// Reads every public field of the equip set whose name contains "equip" as a uint; a field
		// of another type would fail the unboxing cast. Each item's asset name becomes the default
		// for its slot.
		Type type = equipset.GetType();
		FieldInfo[] pillldInfo = type.GetFields();
		foreach (FieldInfo field in pillldInfo)
		{
			if (field.Name.Contains("equip") == false) continue;

			uint itemindex = (uint)field.GetValue(equipset);
			if (itemindex == 0) continue ;
			
			ItemProperty itemProperty = Table<ItemTable, ItemProperty>.GetProperty(itemindex);
			if (itemProperty == null) continue ;

			if (m_socketInfos.ContainsKey(itemProperty.slot) == false)
				continue;

			m_socketInfos[itemProperty.slot].defaultobjname = itemProperty.assetname;
		}

	}


	// only effect obj
	public void ReserchAttachItem()
	{
		// Adopts the first child under the bones of slot values 0 and 1 as the socket object; a
		// bone with no children is skipped.
		if (m_socketInfos.Count == 0)
			CreatePartsTransform();

		for (int i = 0; i < 2; i++)
		{
			if( m_socketInfos[(EquipSlotType)i].trBone.childCount == 0 ) continue ;
			m_socketInfos[(EquipSlotType)i].goSocket = m_socketInfos[(EquipSlotType)i].trBone.GetChild(0).gameObject;
		}
	}

	/// <summary>
	/// A null item destroys the slot's object and attaches the default; a real item needs a slot
	/// with a bone name, replaces what is there and is parented to the bone.
	/// </summary>
	public void AttachItem(GameObject itemObj, EquipSlotType type)
	{
		if (m_socketInfos.Count == 0)
			CreatePartsTransform();

		if (itemObj == null)
		{
			DestoryAttachItem(type, false);
			DefaultAttachItem(type, false);
			return ;
		}

		if (m_socketInfos.ContainsKey(type) == false || m_socketInfos[type].boneName == string.Empty)
			return;

		DestoryAttachItem(type, true);
		SetAttachItem(itemObj, type);		
	}

	/// <summary>
	/// The item's world position and rotation are reused as local values under the bone, so a
	/// prefab's placement becomes its offset from the bone.
	/// </summary>
	private void SetAttachItem(GameObject itemObj, EquipSlotType type)
	{
		m_socketInfos[type].goSocket = itemObj;
		
		Vector3         localPosition = itemObj.transform.position;
		Quaternion		localRotate = itemObj.transform.rotation;
		Vector3			scale = itemObj.transform.localScale;
		
		itemObj.transform.parent = m_socketInfos[type].trBone;
		itemObj.transform.localPosition = localPosition;
		itemObj.transform.localEulerAngles = localRotate.eulerAngles;
		itemObj.transform.localScale = scale;

		GameUtil.SetGameObjectLayer(itemObj, this.gameObject.layer);

		// Hand items refresh the effect dummy and point Effect_Eventkeys at it.
		if (type == EquipSlotType.LeftHand || type == EquipSlotType.RightHand)
		{
			m_effectDummy = FindEffectDummy();
				Effect_Eventkeys effectKey = this.gameObject.GetComponentInChildren<Effect_Eventkeys>();
				if (effectKey != null)
					effectKey.effect_obj = m_effectDummy;
		}
	}

	// data is recall -> left -> right ->wing -> protect
	public void DestoryAttachItem(EquipSlotType type, bool recall)
	{
		if (recall == true)
		{
			if (type == EquipSlotType.LeftHand)
				DestoryAttachItem(EquipSlotType.LeftHand, false);
			else if (type == EquipSlotType.RightHand)
				DestoryAttachItem(EquipSlotType.RightHand, false);
			else if (type == EquipSlotType.Wing)
				DestoryAttachItem(EquipSlotType.Wing, false);
			else if (type == EquipSlotType.Protect)
				DestoryAttachItem(EquipSlotType.Protect, false);
		}


		// An unknown slot or an empty socket is a no-op; otherwise the object is destroyed and the
		// reference cleared.
		if (m_socketInfos.ContainsKey(type) == false)
			return;
		
		if (m_socketInfos[type].goSocket == null)
			return;

		Destroy(m_socketInfos[type].goSocket);

		m_socketInfos[type].goSocket = null;
	}

	/// <summary>
	/// Instantiates the default from Resources/Equipments once and reuses it. Because Unity reports
	/// destroyed objects as null, a default that DestoryAttachItem removed is created again. An
	/// empty name with recall tries the other hand.
	/// </summary>
	public void DefaultAttachItem(EquipSlotType type, bool recall)
	{
		if (m_socketInfos.ContainsKey(type) == false)
			return;

		if (m_socketInfos[type].defaultobjname == string.Empty)
		{
			if(type == EquipSlotType.RightHand && recall == true)
				DefaultAttachItem(EquipSlotType.LeftHand, false);
			else if(type == EquipSlotType.LeftHand && recall == true)
				DefaultAttachItem(EquipSlotType.RightHand, false);
			else
				return;
		}

		if (m_socketInfos[type].defaultobj == null)
		{
			GameObject link = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Equipments/" + m_socketInfos[type].defaultobjname);
			if (link == null)
				return;

			m_socketInfos[type].defaultobj = Instantiate(link) as GameObject;
		}

		SetAttachItem(m_socketInfos[type].defaultobj, type);
	}
	
	/// <summary>
	/// Unparents the item and clears its slot and owner, then puts back the local position,
	/// rotation and scale it had under the bone.
	/// </summary>
	private ItemProp DetachItem(EquipSlot equipSlot)
	{
		if (equipSlot == null) return null;

		ItemProp itemProp = equipSlot.item;
		if (null == itemProp) return null;

		Vector3			localPosition = itemProp.transform.localPosition;
		Quaternion		localRotate = itemProp.transform.localRotation;
		Vector3			scale = itemProp.transform.localScale;

		equipSlot.item = null;
		itemProp.transform.parent = null;
		itemProp.Owner = null;

		itemProp.transform.localPosition = localPosition;
		itemProp.transform.localRotation = localRotate;
		itemProp.transform.localScale = scale;

		return itemProp;
	}
}
