/*
 * Drives the new-character selection window. The window lists every row of the character select
 * table, shows one 3D preview at a time, and lets the player create the chosen class. InitObject
 * wires up the star rows and selection buttons once. OnActivateWindow spawns one model per row and
 * selects row 0. Each selection refreshes labels, stars, highlight and skills, then slides the new
 * model in by coroutine. OnClickStart sends a create request with the UI camera disabled. On a
 * successful result, the select animation plays before the character-select request goes out. The
 * UI camera is switched off during slides and network waits to block input, and switched back on
 * when they end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewCharacterSelectUIState : GameSeqence
{
    const string STAR_NAME = "BG_Star";
    const int MAX_STAR = 5;

    enum STATEOBJECT
    {
        HP = 0,
        ATT = 1,
        DEF = 2,
        MAX,
    }

    public Transform[] StateObject;
    public Transform[] SelectObject;
    public UIInvenSkill[] SkillObject;
    public UILabel ClassNameLabel;
    public UILabel NameLabel;
    public UILabel ScenarioLabel;
    public UICamera MyUICamera;

    /// <summary>
    /// Holds one stat row of five stars. Each star has an "on" and an "off" object, and exactly one
    /// of each pair is active.
    /// </summary>
    struct StateObjectInfo
    {
        public GameObject[] StarOnObject;
        public GameObject[] StarOffObject;
        /// <summary>
        /// The first count stars are turned on and the rest off. Example: 3 lights stars 0–2 and
        /// shows the off objects of stars 3–4. Values of 5 or more light all stars, and 0 or less
        /// lights none.
        /// </summary>
        public void SetStartCount( int count )
        {
            for (int i = 0; i < MAX_STAR; ++i)
            {
                if (i < count)
                {
                    StarOnObject[i].SetActive(true);
                    StarOffObject[i].SetActive(false);
                }
                else
                {
                    StarOnObject[i].SetActive(false);
                    StarOffObject[i].SetActive(true);
                }
            }
        }
    }
    StateObjectInfo[] m_stateobjectList;

    /// <summary>
    /// Child names looked up under each selection button: highlight object, class label and name
    /// label, in that index order.
    /// </summary>
    string[] selectName = new string[] { "BTN_BG_Over", "Label_Character_Job", "Label_Character_Name"};
    struct CharacterObjectInfo
    {
        public GameObject SELECT_Object;
        public UILabel CLASS_Label;
        public UILabel NAME_Label;
    }
    CharacterObjectInfo[] m_characterobjectList;

    CharacterRotation m_chrrotationComponent;
    int m_selectID = -1;
    bool m_moveCharacter = false;

    List<GameObject> m_characterList = new List<GameObject>();

    /// <summary>
    /// m_offset is the resting local position of the shown model. m_viewoffset is how far a model
    /// starts away before sliding in.
    /// </summary>
    Vector3 m_offset = new Vector3(0.0f, -230.0f, 200.0f);
    Vector3 m_viewoffset = new Vector3(0.0f, 690.0f, 0.0f);

    void SetStarObject( int index )
    {
        CharacterSelectProperty property = NonePropertyTable<CharacterSelectTable>.Instacne.DataList[index];


        for (int i = 0; i < m_stateobjectList.Length; ++i )
        {
            // Maps each stat row to its field in the table row. Rows beyond DEF would be left
            // untouched.
            switch( i )
            {
                case (int)STATEOBJECT.HP:
                    m_stateobjectList[i].SetStartCount(property.HP);
                    break;
                case (int)STATEOBJECT.ATT:
                    m_stateobjectList[i].SetStartCount(property.ATT);
                    break;
                case (int)STATEOBJECT.DEF:
                    m_stateobjectList[i].SetStartCount(property.DEF);
                    break;
            }
        }
    }

    #region 이벤트
    void OnClickSelect1()
    {
        OnClickSelect(0); 
    }

    void OnClickSelect2()
    {
        OnClickSelect(1); 
    }

    void OnClickSelect3()
    {
        OnClickSelect(2);
    }
    
    void OnClickSelect( int index )
    {
        SelectCharacter(index);
    }
    #endregion

    void Start()
    {
        m_chrrotationComponent = MyUICamera.gameObject.GetComponent<CharacterRotation>();
        if( m_chrrotationComponent == null )
        {
            m_chrrotationComponent = MyUICamera.gameObject.AddComponent<CharacterRotation>();
        }

        InitObject();

        // Without a packet manager, the camera toggles and the result event are never registered.
        if( cPacketManager.Instance == null )
            return;

        // Input is blocked when the create request is sent and restored when its result arrives.
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_CreateCharacter, new cPacket.PacketActionDelegate(UICameraOff));
        cPacketManager.Instance.ReservationAction((uint)ePacketID.PKT_CreateCharacterResult, new cPacket.PacketActionDelegate(UICameraOn));

        cPacket.AddEventPanel((uint)ePacketID.PKT_CreateCharacterResult, gameObject);
    }

    void UICameraOn()
    {
        UICameraEnable(true);
    }

    void UICameraOff()
    {
        UICameraEnable(false);
    }

    void InitObject()
    {
        m_stateobjectList = new StateObjectInfo[(int)STATEOBJECT.MAX];
        for( STATEOBJECT eType = STATEOBJECT.HP; eType < STATEOBJECT.MAX; ++eType )
        {
            m_stateobjectList[(int)eType] = new StateObjectInfo();
            m_stateobjectList[(int)eType].StarOnObject = new GameObject[MAX_STAR];
            m_stateobjectList[(int)eType].StarOffObject = new GameObject[MAX_STAR];
            for (int i = 0; i < MAX_STAR; ++i)
            {
                // Builds names such as "BG_Star1" for the lit star and "BG_Star1_Down" for its
                // unlit twin. Both must exist under each stat row, or trans is null.
                string name = string.Format("{0}{1}", STAR_NAME, i+1);

                Transform trans = StateObject[(int)eType].FindChild(name);
                m_stateobjectList[(int)eType].StarOnObject[i] = trans.gameObject;

                trans = StateObject[(int)eType].FindChild(string.Format("{0}{1}", name, "_Down"));
                m_stateobjectList[(int)eType].StarOffObject[i] = trans.gameObject;
            }
        }

        int size = NonePropertyTable<CharacterSelectTable>.Instacne.DataList.Length;
        m_characterobjectList = new CharacterObjectInfo[size];
        // Button i is bound to table row i, so SelectObject needs at least as many entries as the
        // table has rows.
        for (int i = 0; i < size; ++i)
        {
            m_characterobjectList[i] = new CharacterObjectInfo();

            m_characterobjectList[i].SELECT_Object = SelectObject[i].FindChild(selectName[0]).gameObject;
            m_characterobjectList[i].CLASS_Label = SelectObject[i].FindChild(selectName[1]).GetComponent<UILabel>();
            m_characterobjectList[i].CLASS_Label.text = NonePropertyTable<CharacterSelectTable>.Instacne.DataList[i].CLASS_NAME;

            m_characterobjectList[i].NAME_Label = SelectObject[i].FindChild(selectName[2]).GetComponent<UILabel>();
            m_characterobjectList[i].NAME_Label.text = NonePropertyTable<CharacterSelectTable>.Instacne.DataList[i].NAME;
        }
        
    }

    void OnActivateWindow()
    {
        InitCharacter();
        SelectCharacter(0);
        // Label 생성
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(gameObject);
    }

    void InitCharacter()
    {
        m_characterList.Clear();
        foreach (CharacterSelectProperty property in NonePropertyTable<CharacterSelectTable>.Instacne.DataList)
        {
            int index = property.CLASS;
            // Models are created in table order, so m_characterList[i] matches table row i.
            // SelectCharacter, MoveCharacter and WaitSelectAnim all rely on that index.
            GameObject character = GameObjGenerator.Instance.CreateTargetScaleCharacter(index, 100, transform, transform, m_offset, 250.0f, (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CHARACTER_SELECT_UNIQUE_LEVEL));
            character.transform.localScale = new Vector3( 230,230,230 );
            GameUtil.SetGameObjectLayer(character, LayerMask.NameToLayer("NPCPickLayer"));

            Character node = character.GetComponent<Character>();
            GameUtil.CreateBoxCollider(node);
            m_characterList.Add(character);
            AnimationController animation = node.GetComponentInChildren<AnimationController>();
            // Loads the select clip now so WaitSelectAnim can play it after creation succeeds.
            CharacterState.AddAnimationClip(animation, node.Property.AnimationFolder, CharacterState.AnimStateName.select);
        }

        
    }

    void OnDeactivateWindow()
    {
        // Resetting both indices lets the next activation's SelectCharacter(0) go through. It also
        // makes the first MoveCharacter show the model directly without sliding.
        OnDestroy();
        m_selectID = -1;
        m_oldIndex = -1;
    }

    void OnDestroy()
    {
        foreach (GameObject o in m_characterList)
        {
            Destroy(o);
        }
        m_characterList.Clear();
    }

    void SelectCharacter(int index)
    {
        // Repeat clicks on the current row are ignored. So are any clicks during a slide, because
        // m_moveCharacter stays true until the coroutine finishes.
        if (m_selectID == index || m_moveCharacter == true)
            return;

        m_selectID = index;
        m_chrrotationComponent.ResetCharacter();

        CharacterSelectProperty property = NonePropertyTable<CharacterSelectTable>.Instacne.DataList[index];
        ClassNameLabel.text = property.CLASS_NAME;
        NameLabel.text = property.NAME;
        ScenarioLabel.text = property.SCENARIO;

        SetStarObject(index);
        SetSelectObject(index);
        SetSkill(index);

        // Stops any earlier slide first, so only one coroutine moves models at a time.
        StopCoroutine("MoveCharacter");
        StartCoroutine("MoveCharacter", index);
    }

    int m_oldIndex = -1;

    public float m_speed = 20.0f;
    IEnumerator MoveCharacter( int index )
    {
        // First selection after activation: only the chosen model is activated and no slide is
        // played.
        if (m_oldIndex == -1)
        {
            m_oldIndex = index;
            for (int i = 0; i < m_characterList.Count; i++)
            {
                if (index == i)
                {
                    m_characterList[i].SetActive(true);
                }
                else
                {
                    m_characterList[i].SetActive(false);
                }
            }
            yield break;
        }
        MyUICamera.enabled = false;
        m_moveCharacter = true;

        // Choosing a lower index slides the new model in from above, a higher one from below.
        bool moveup = true;
        if (m_oldIndex < index)
        {
            moveup = false;
        }

        Transform currentTrans = m_characterList[m_oldIndex].transform;
        Transform targettrans = m_characterList[index].transform;

        m_characterList[index].SetActive(true);

        Vector3 localpos = currentTrans.localPosition;
        Vector3 movepos = moveup ? m_viewoffset : -m_viewoffset;
        // The incoming model is placed one view offset away from the outgoing one. Example: going
        // from 0 to 2, movepos is (0, -690, 0), so the new model starts 690 units below.
        targettrans.localPosition = localpos + movepos;

        Vector3 targetpos = targettrans.localPosition;
        float time = 0.0f;
        while (true)
        {
            // time reaches 1 after about 1/m_speed seconds. At the default 20 and 60 fps it grows
            // by about 0.33 per frame, so the slide takes about four frames. Lerp clamps t at 1,
            // so the last step lands exactly on the end positions.
            time += Time.deltaTime * m_speed;
            // The outgoing model leaves in the opposite direction. In the 0-to-2 example it moves
            // from y -230 up to y 460.
            currentTrans.localPosition = Vector3.Lerp(m_offset, m_offset - movepos, time);
            targettrans.localPosition = Vector3.Lerp(targetpos, m_offset, time);
            if (time > 1.0f)
                break;

            yield return null;
        }

        m_characterList[m_oldIndex].SetActive(false);
        m_oldIndex = index;
        MyUICamera.enabled = true;
        m_moveCharacter = false;
    }

    void SetSelectObject( int index )
    {
        for (int i = 0; i < m_characterobjectList.Length; ++i)
        {
            if (i == index)
            {
                m_characterobjectList[i].SELECT_Object.SetActive(true);
                // The highlight pulses between white and red with a half-second ping-pong tween.
                TweenColor tween = TweenColor.Begin(m_characterobjectList[i].SELECT_Object, 0.5f, Color.red);
                tween.style = UITweener.Style.PingPong;
                tween.from = Color.white;
            }
            else
            {
                m_characterobjectList[i].SELECT_Object.SetActive(false);
            }
        }
    }
    
    void SetSkill( int index )
    {
        CharacterSelectProperty property = NonePropertyTable<CharacterSelectTable>.Instacne.DataList[index];

        for( int i=0; i<SkillObject.Length; i++ )
        {
            // Slot i shows the class's skill for index i, with 1 passed as the third argument.
            SkillProperty skill = SkillTable.GetSkillPerperty((uint)property.CLASS, i, 1);
            if (skill == null)
            {
                // At the first missing skill, that slot is cleared to ID 0 and the loop ends, so
                // later slots keep whatever they showed before.
                SkillObject[i].SetUI(0, UIInvenSkill.SKILL_TYPE.CHARACTER);
                return;
            }

            SkillObject[i].SetUI(skill.ID, UIInvenSkill.SKILL_TYPE.CHARACTER);
        }
    }

    void OnClickStart()
    {
        // Disabled here to block further clicks until a result arrives. A failed result re-enables
        // it.
        MyUICamera.enabled = false;
        CharacterSelectProperty property = NonePropertyTable<CharacterSelectTable>.Instacne.DataList[m_selectID];
        cLinkManager.Instance.CreateReq(new object[] { (ushort)property.CLASS });
    }

    void OnClickPreview()
    {
    }

    void OnCreateCharacterResult()
    {
        PKT_CreateCharacterResult packet = cPacketManager.Instance.CreateCharacterResult();
        // Any non-zero result code restores input and shows the table message for that code. The
        // selection screen stays as it was.
        if( packet.ResultCode != 0 )
        {
            MyUICamera.enabled = true;
            WindowManager.Instance.MessageBox(ModalType.ModalType_NewOK, PacketResultMessageTable.Msg(packet, null), null);
            return;
        }

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        userinfo.LeaderCharacterUID = packet.CharacterUID;

        MyUICamera.enabled = false;

        // Drops null entries from the stored pet inventory before the game moves on with the new
        // leader.
        userinfo.PetInventory.RemoveAll(x => x == null);

        StopCoroutine("WaitSelectAnim");
        StartCoroutine( "WaitSelectAnim", packet.CharacterUID );
    }

    IEnumerator WaitSelectAnim( long uid )
    {
        Character selectcharacter = m_characterList[m_selectID].GetComponent<Character>();
        AnimationController controller = m_characterList[m_selectID].GetComponentInChildren<AnimationController>();
        string stand1 = CharacterState.GetAnimationName(selectcharacter.Property.AnimName, CharacterState.AnimStateName.stand);
        string selectstr = CharacterState.GetAnimationName(selectcharacter.Property.AnimName, CharacterState.AnimStateName.select);

        // Plays the select clip once and then falls back to the looping stand clip.
        controller.Play(selectstr, stand1, WrapMode.Loop);

        yield return new WaitForSeconds(controller.GetClip(selectstr).length);

        // Runs at most once: if the select clip is still playing, it waits one extra 0.1 s, then
        // leaves either way.
        while (true)
        {
            if (controller.animation.IsPlaying(selectstr))
                yield return new WaitForSeconds(0.1f);

            break;
        }

        // The character-select request goes out only after the select animation has had time to
        // play.
        cLinkManager.Instance.SendCharacterSelect(uid);
    }
}
