/*
 * Builds and manages the 3D scene of the main screen: the leader character in slot 0 and up to
 * three pets in slots 1–3, each placed at a scene marker. Each model comes with its own effects
 * and a level/name label. Init builds the set once from the local user's data. ReLoadCharacter
 * rebuilds chosen slots from either the local user's or a friend's data, selected by a bit mask.
 * Models live in m_characterList keyed by slot number. Effects and labels are parented under
 * m_DestoryObjs, so Destroy can remove everything the class spawned in one pass. The SetChange*
 * methods switch the main and alternate backgrounds and their sounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MainBackground : SingletonMonoBehaviour<MainBackground>
{
    /// <summary>
    /// Bit n stands for slot n: bit 0 is the hero and bits 1–3 are pets 1–3. ReLoadCharacter tests
    /// bits by loop index, so the bit position is also the key used in m_characterList.
    /// </summary>
    public enum ReLoadState
    {
        NONE = 0x0,
        CHARACTER = 1 << 0,
        PET1 = 1 << 1,
        PET2 = 1 << 2,
        PET3 = 1 << 3,
        MAX = 1 << 4,
        PET_ALL = PET1 | PET2 | PET3,
        ALL = CHARACTER | PET1 | PET2 | PET3,
    }

    /// <summary>
    /// Names of the scene objects that mark the slots. Index 0 is the hero slot and indices 1–3 are
    /// the pet slots.
    /// </summary>
    protected string[] POSITION_NAME = new string[] { "Pos1", "Pos2", "Pos3", "Pos4" };

    public GameObject m_MainObject;
    public GameObject m_ElseObject;
    private List<PosInfo> m_CharacterPos;

    public Camera m_Camera;
    private CharacterRotation m_ChrRotation;

    public Camera m_LevelNameCamera;
    public Camera m_ViewCamera;

    public GameObject m_DestoryObjs;

    public float m_outlineThickness = 0.001f;

    public Vector3 m_LabelCharacterOffset;
    public Vector3 m_LabelPetOffset;

    /// <summary>
    /// Slot number (0 hero, 1–3 pets) to spawned model. A value may be null when a pet slot is
    /// empty, so every reader skips nulls.
    /// </summary>
    Dictionary<int,Character> m_characterList = new Dictionary<int,Character>();

    private bool m_init = false;

    SoundPlayer m_MainSound;
    SoundPlayer m_ElseSound;

    /// <summary>
    /// Lazily finds each marker by name on first access and caches its world position, rotation and
    /// local scale. Later moves of the markers are therefore not picked up.
    /// </summary>
    private List<PosInfo> CharacterPos
    {
        get
        {
            if( m_CharacterPos == null )
            {
                m_CharacterPos = new List<PosInfo>();

                for( int i=0; i<POSITION_NAME.Length; ++i )
                {
                    GameObject pos = GameObject.Find(POSITION_NAME[i]);

                    PosInfo info = new PosInfo();
                    info.pos = pos.transform.position;
                    info.qut = pos.transform.rotation;
                    info.scale = pos.transform.localScale;
                    m_CharacterPos.Add(info);
                }
            }

            return m_CharacterPos;
        }
    }

    class PosInfo
    {
        public Vector3 pos;
        public Quaternion qut;
        public Vector3 scale;
    }

    // Use this for initialization
    void Start()
    {
        // Sound players are optional. SetChangeBackGround checks each for null before playing it.
        m_MainSound = m_MainObject.GetComponent<SoundPlayer>();
        m_ElseSound = m_ElseObject.GetComponent<SoundPlayer>();

        // Adds the rotation component only once, even if Start runs on an object that already
        // received one through this path.
        if (m_ChrRotation == null)
        {
            m_ChrRotation = gameObject.AddComponent<CharacterRotation>();
            m_ChrRotation.m_ViewCamera = Camera.main;

            m_ChrRotation.m_ViewUICamera = NGUITools.FindInParents<UICamera>(gameObject);
            m_ChrRotation.CurrentState = Main.Instance.Machine.GetState(StateGroupType.Game, StateType.Game_ingame) as GameState;
        }
    }

    public GameObject m_CharacterPosParent;

    public void Init()
    {
        // Guards against building duplicate models. A second Add with key 0 would throw in
        // Dictionary.Add.
        if (m_init == true)
            return;

        m_init = true;

        Character hero = CreateHero(false);
        m_characterList.Add(0, hero);

        CreatePet();
    }

    public void CharacterEnable(bool enable)
    {
        foreach (Character chr in m_characterList.Values)
        {
            if (chr == null)
                continue;

            chr.gameObject.SetActive(enable);
        }
    }

    /// <summary>
    /// Tears down every spawned model, effect and label before anything else. With play true it
    /// clears the init flag so Init rebuilds from current user data. The final CharacterEnable then
    /// acts on the fresh models, or on an empty list when play is false.
    /// </summary>
    public void SetChangeState(bool play)
    {
        m_Camera.enabled = play;
        OnDestroy();

		if (play == true)
		{
            m_init = false;
            Init();
        }

		CharacterEnable(play);
    }

    public void MainCameraEnable( bool enable )
    {
        m_Camera.enabled = enable;
    }

    public void SetChangeOnlyBackGround(bool play)
    {
        m_MainObject.SetActive(play);
        m_ElseObject.SetActive( !play );
    }

    /// <summary>
    /// Exactly one of the two backgrounds stays active, and only the sound of the one being shown
    /// is played.
    /// </summary>
    public void SetChangeBackGround( bool play )
    {
        m_MainObject.SetActive(play);

        if( play == true && m_MainSound != null )
        {
            m_MainSound.Play();
        }
        
        m_ElseObject.SetActive( !play );

        if( play == false && m_ElseSound != null )
        {
            m_ElseSound.Play();
        }
    }

    public void AllBackGround( bool play )
    {
        m_MainObject.SetActive(play);
        m_ElseObject.SetActive(play);
    }

    public Vector3 m_CharEffectOffset;
    public Vector3 m_PetShadowEffectOffset;
    public Vector3 m_PetNotEffectOffset;
    public float m_BackEffectOffset;
    public void ReLoadCharacter()
    {
        ReLoadCharacter(ReLoadState.ALL, false);
    }

    /// <summary>
    /// Walks bits 0–4 and handles only the set ones. Example: PET_ALL (binary 1110) rebuilds slots
    /// 1, 2 and 3 and leaves the hero untouched. For each slot it first builds the new model, then
    /// destroys the old model's GameObject and swaps the entry. A null result (empty pet slot) is
    /// stored as null.
    /// </summary>
    public void ReLoadCharacter(ReLoadState state, bool IsFriend)
    {
        for (int i = 0; i < 5; ++i )
        {
            if( ( (int)state & (1 << i) ) == 0 )
                continue;

            Character chr = null;

            if( i == 0 )
            {
                chr = CreateHero(IsFriend);
            }
            else
            {
                chr = CreatePet(IsFriend, i - 1);    
            } 

            if (chr != null)
            {
                chr.SetOutLineShader(Color.black, m_outlineThickness);
            }

            if( m_characterList.ContainsKey( i ) == true )
            {
                Character character = m_characterList[i];
                if (character != null)
                {
                    GameObject.Destroy(m_characterList[i].gameObject);
                }                

                m_characterList.Remove( i );
                m_characterList.Add( i, chr );
            }
            else
            {
                m_characterList.Add( i, chr );
            }
        }
    }

    /// <summary>
    /// Only objects that hang directly under m_DestoryObjs are destroyed. Anything created
    /// elsewhere survives.
    /// </summary>
    public void Destroy()
    {
        foreach(Character character in m_characterList.Values)
        {
            if (character == null)
                continue;

            GameObject.Destroy(character.gameObject);
        }
        m_characterList.Clear();

        if( m_DestoryObjs != null )
        {
            foreach( Transform p in m_DestoryObjs.transform )
            {
                if (p == null)
                    continue;

                GameObject.Destroy(p.gameObject);
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        Destroy();
    }
    
    private Character CreateHero( bool IsFriend )
    {
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        // Friend data is fetched through Allocate on every call, even when IsFriend is false and
        // it goes unused.
        PKT_GetBuddyHomeUserInfoResult friendinfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;

        CharacterDataInfo datainfo = null;
        if (IsFriend == true)
        {
            datainfo = friendinfo.GetLeaderCharacter();
        }
        else
        {
            datainfo = user.GetLeaderCharacterDataInfo();
        }

        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty((int)datainfo.Index);
        Character character = CreateCharacterObject( null, property, datainfo, false, 0 );

        GameObject effect = GameObjGenerator.Instance.GenerateEffect("FX_Cha_Sel_02", character.transform.position, Vector3.zero, LayerMask.NameToLayer("NPCPickLayer"));
        effect.transform.position += m_CharEffectOffset;
        effect.transform.parent = m_DestoryObjs.transform;

        // Particle scale is applied after the model is positioned and scaled at its slot.
        GameUtil.SetParticleScale(character.gameObject);

        // The label is projected from the model's screen position, so the model must already stand
        // at its slot when this runs.
        GameObject label = CreateLevelName(character, datainfo);
        label.transform.localPosition += m_LabelCharacterOffset;
        if( label != null )
            label.transform.parent = m_DestoryObjs.transform;

        return character;
    }

    private void CreatePet()
    {
        for (int i = 0; i < 3; ++i)
        {
            Character chr = CreatePet(false, i);
            if (chr == null)
                continue;

            m_characterList.Add(i + 1, chr);
        }
    }

    private Character CreatePet( bool IsFriend, int index )
    {
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        PKT_GetBuddyHomeUserInfoResult friendinfo = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetBuddyHomeUserInfoResult) as PKT_GetBuddyHomeUserInfoResult;

        PetInfo pet = null;
        if (IsFriend == true)
        {
            pet = friendinfo.GetSimplePetInfo(index);
        }
        else
        {
            pet = user.GetPetInfo(index);
        }

        // An empty pet slot gets a placeholder effect at that slot's marker (index + 1, since slot
        // 0 is the hero) and produces no model.
        if (pet == null)
        {
            GameObject effect = NotPetEffect(CharacterPos[index + 1].pos);
            effect.transform.parent = m_DestoryObjs.transform;
            return null;
        }

        CharacterProperty property = Table<CharacterTable, CharacterProperty>.GetProperty(pet.PetIndex);
        if (property == null)
        {
            return null;
        }

        // Pet slot numbers are offset by one: pet index 0 goes to slot 1.
        Character character = CreateCharacterObject(pet, property, null, true, index + 1);

        GameObjGenerator.Instance.CreatePetBackEffect(m_DestoryObjs.transform, character, Camera.main, Camera.main, m_BackEffectOffset);

        GameObject label = CreateLevelName(character, pet);
        label.transform.localPosition += m_LabelPetOffset;
        if (label != null)
            label.transform.parent = m_DestoryObjs.transform;

        //펫이 있다 이펙트
        GameObject petEffect = GameObjGenerator.Instance.GenerateEffect("FX_Cha_Sel_03", character.transform.position, Vector3.zero, LayerMask.NameToLayer("NPCPickLayer"));
        petEffect.transform.position += m_PetShadowEffectOffset;
        petEffect.transform.parent = m_DestoryObjs.transform;

        return character;
    }

    //펫이 없다 이펙.
    private GameObject NotPetEffect( Vector3 position )
    {
        // The effect is spawned under this object on the GameUI layer, then moved into place
        // below.
        GameObject effect = GameObjGenerator.Instance.GenerateEffect(gameObject, "OG_Effect_02", new Vector3(0, 0, 0), LayerMask.NameToLayer("GameUI"));

        // Converts the marker's world point to a screen point through Camera.main, then back into
        // m_Camera's world space. The effect therefore appears over the marker as seen on screen.
        // Its z is pinned to the camera's z.
        Vector3 pos = m_Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(position)) + m_PetNotEffectOffset;
        pos.z =  m_Camera.transform.position.z;
        effect.transform.position = pos;

        return effect;
    }

    private Character CreateCharacterObject( PetInfo pet, CharacterProperty property, CharacterDataInfo info, bool IsPet, int pos )
    {
        Monster monster = new Monster();

        GameUtil.DeepCopy(property, monster);

        monster.Prefab = property.Prefab;
        Character character = GameObjGenerator.Instance.generateCharacterUICamera( pet, info, property, IsPet, m_ViewCamera, transform, LayerMask.NameToLayer("NPCPickLayer") );
        character.transform.position = CharacterPos[pos].pos;
        character.transform.rotation = CharacterPos[pos].qut;
        // Every axis is multiplied by the model's own x scale, which is treated as a uniform base.
        // Example: base x 2 and slot scale (1, 1.5, 1) give (2, 3, 2).
        character.transform.localScale = new Vector3( character.transform.localScale.x * CharacterPos[pos].scale.x, character.transform.localScale.x * CharacterPos[pos].scale.y, character.transform.localScale.x * CharacterPos[pos].scale.z );

        return character;
    }

    private GameObject CreateLevelName( Character owner, CharacterDataInfo datainfo )
    {
        // Follows the same screen-space handoff as NotPetEffect, from Camera.main to
        // m_LevelNameCamera. Local z is then zeroed so the label sits on the label camera's plane.
        CharacterLevelNameExp exp = GameObjGenerator.Instance.GenerateObjectInTarget<CharacterLevelNameExp>(gameObject, "CharInfo");
        Vector3 position = Camera.main.WorldToScreenPoint( owner.transform.position );
        exp.transform.parent = m_LevelNameCamera.transform;
        exp.transform.position = m_LevelNameCamera.ScreenToWorldPoint( position );


        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        LevelStatusProperty levelproperty = user.GetLeaderLevelStatusProperty();

        CreateCharacterInfoProperty cproperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty((int)datainfo.Index);

        // The max-exp argument is 0 when the character has no exp. Otherwise it comes from the
        // local user's leader level status, whichever datainfo was passed in.
        exp.SetUI(datainfo.CharLevel, cproperty.Name, datainfo.CharExp, datainfo.CharExp == 0 ? 0 : (int)levelproperty.EXP);
        exp.gameObject.transform.localPosition = new Vector3(exp.gameObject.transform.localPosition.x, exp.gameObject.transform.localPosition.y, 0.0f);

        return exp.gameObject;
    }

    /// <summary>
    /// Creates a pet label and positions it the same way as the hero label, but leaves filling it
    /// in to the caller.
    /// </summary>
    private PetLevelNameExp GetLevelNameObject(Character owner)
    {
        PetLevelNameExp exp = GameObjGenerator.Instance.GenerateObjectInTarget<PetLevelNameExp>(gameObject, "Pet_level_Name_Exp");
        Vector3 position = Camera.main.WorldToScreenPoint(owner.transform.position);
        exp.transform.parent = m_LevelNameCamera.transform;
        exp.transform.position = m_LevelNameCamera.ScreenToWorldPoint(position);
        exp.gameObject.transform.localPosition = new Vector3(exp.gameObject.transform.localPosition.x, exp.gameObject.transform.localPosition.y, 0.0f);

        return exp;
    }

    private GameObject CreateLevelName(Character Pet, PetInfo info)
    {
        PetLevelNameExp exp = GetLevelNameObject(Pet);
        exp.SetUI( info );
        return exp.gameObject;
    }
}
