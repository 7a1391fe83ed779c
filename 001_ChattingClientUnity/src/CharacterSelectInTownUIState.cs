/*
 * Runs a class-selection screen inside the town. It swings the main camera to a fixed viewpoint,
 * spawns up to four class models per page at fixed slots, and lays name, in-use, lock and new
 * markers over them. Clicking a model fills the class panel with its stats (compared against the
 * class in use), its skills, and either a buy price or a select button. Buying sends a create
 * request whose reply reaches CreateChracterResult, while selecting rebuilds the hero. Paging
 * slides a new set of models in as the old set slides out, driven from LateUpdate, and a non-null
 * m_sendCharacter blocks input while the selection animation plays.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

public class CharacterSelectInTownUIState : GameSeqence
{
    /// <summary>
    /// Direction of a page slide. NONE means no slide is running, and every input handler checks
    /// for it before acting.
    /// </summary>
    private enum MOVESTATE
    {
        NONE,
        LEFT,
        RIGHT
    }

    /// <summary>
    /// Each value is an index into m_GamePrefab, so the prefab array must list the marker prefabs
    /// in this order.
    /// </summary>
    public enum ObjectType
    {
        Name_Object,
        USE_Object,
        Lock_Object,
        New_Object
    }

    /// <summary>
    /// These objects are switched on by ResetObject. The background objects are kept off until
    /// GameInit has placed the markers.
    /// </summary>
    public GameObject[] m_SubjectObject = null;
    public GameObject[] m_BackGroundObject = null;

    public GameObject m_GemObject = null;
    public UISprite m_MoneySprite = null;
    public UILabel m_GemLabel = null;
    public GameObject m_BuyObject = null;
    public UILabel m_LabelBuy = null;

    public GameObject m_ClassObject = null;
    public UISprite m_ClassIconSprite = null;
    public UILabel m_ClassDescription = null;
    public UILabel m_ClassAttPoint = null;
    public UILabel m_ClassDefPoint = null;
    public UILabel m_ClassMovePoint = null;
    public UILabel m_ClassHPPoint = null;
    public UILabel m_ClassMPPoint = null;

    public GameObject m_CharacterSelectObject = null;
    public GameObject m_FirstViewObject = null;

    public Camera m_MainCamera = null;

    /// <summary>
    /// The UI raycast in UpdatePickCamera uses the public m_MainCamera, while model picking and
    /// marker placement use m_mainCamera, which DataReset takes from Camera.main.
    /// </summary>
    public GameObject[] m_CharacterPosition = null;
    public UISprite[] m_SkillSprite = null;
    public GameObject[] m_GamePrefab;
    private const string GemName = "Icon_Gem";
    private const string MoneyName = "Icon_Gold";
    private const string DollarName = "Icon_Dollar";

    private const int MAX_VIEW_COUNT = 4;
    /// <summary>
    /// Used as the prefix in GetAnimationClip, which builds paths such as
    /// Resources/Animations/{AnimName}/{clip} when a clip is not yet on the controller.
    /// </summary>
    private const string ResourceName = "Resources/Animations";

    private Camera m_eventCamera;
    private Transform m_eventCameraTrans = null;
    private Vector3 m_eventcameraPosition;
    private Quaternion m_eventcameraRotation;

    private Camera m_mainCamera;
    private Vector3 m_maincamera_Position;
    private Quaternion m_maincamera_Rotation;

    private bool m_eventcameraMove = false;
    private Vector3 m_startPosition = Vector3.zero;
    private Quaternion m_startRotation;
    private float m_cameraSpeed;

    /// <summary>
    /// Holds the marker objects made by AddObject. They are destroyed on every page change and on
    /// deactivation, and UpdatePickCamera ignores input while this list is empty.
    /// </summary>
    private List<GameObject> m_gameobjectList = new List<GameObject>();
    /// <summary>
    /// Maps each class ID to the display strings built by GetCharacterInfoList. The list is filled
    /// once per activation, so a repeated ID in the table would make Add throw.
    /// </summary>
    private Dictionary<int, List<string>> m_objinfoList = new Dictionary<int, List<string>>();
    /// <summary>
    /// Maps each model on the visible page to its class ID. The slot a model uses is its position
    /// in the order this dictionary enumerates, taken modulo MAX_VIEW_COUNT.
    /// </summary>
    private Dictionary<GameObject, int> m_currentobjList = new Dictionary<GameObject, int>();
    /// <summary>
    /// Holds the models of the page that is sliding in. They move into m_currentobjList when the
    /// slide ends, or are destroyed by SetCharacterObject or OnDeactivateWindow.
    /// </summary>
    private Dictionary<GameObject, int> m_aheadobjList = new Dictionary<GameObject, int>();
    /// <summary>
    /// Holds four slot positions, filled in OnActivateWindow from WorldManager's list in the order
    /// 0, 2, 1, 3.
    /// </summary>
    private List<Vector3> m_targetPosition = new List<Vector3>();
    private List<CreateCharacterInfoProperty> m_infopropertyList = new List<CreateCharacterInfoProperty>();

    private Character m_selectCharacter;
    /// <summary>
    /// Set to the chosen model while WaitForSelectAnim runs. While set, it blocks clicks, picking
    /// and new selections.
    /// </summary>
    private Character m_sendCharacter = null;

    /// <summary>
    /// True when the class costs gems rather than gold, as decided by SelectCharacterInfo.
    /// OnBuyClick uses it to pick which balance to check.
    /// </summary>
    private bool m_buttonstateNeedGem = false;
    /// <summary>
    /// Holds the price row of the class last shown with a buy button. OnBuyClick uses it for the
    /// request, and CreateChracterResult uses it for the purchase log.
    /// </summary>
    private CreateCharacterInfoProperty m_createinfoProperty = null;

    private SkillProperty[] m_skillProperty = new SkillProperty[MAX_VIEW_COUNT];

    public GameObject m_LeftArrow = null;
    public GameObject m_RightArrow = null;

    public GameObject m_InviteFriendObject = null;
    /// <summary>
    /// The horizontal drag in screen pixels that turns a press on the select area into a page
    /// change.
    /// </summary>
    private int m_DragDistance = 200;

    int m_currentPage = 0;
    int m_maxPage = 0;
    /// <summary>
    /// Multiplies elapsed time to give the Lerp factor in MoveCharacter. At 1.5 a slide reaches its
    /// end after about 0.67 seconds.
    /// </summary>
    float movespeed = 1.5f;

    public Vector3 MoveDistance;
    Vector3 m_moveTarget = Vector3.zero;

    /// <summary>
    /// The class currently in use. SetCharacterInfo compares stats against it and skips the
    /// comparison while it is null.
    /// </summary>
    CharacterProperty m_usechrProperty = null;
    /// <summary>
    /// Setting this property starts a slide. It resets the slide timer, hides the top info camera
    /// and the panels, and aims m_moveTarget 6 units along the camera's right for RIGHT or its left
    /// for LEFT. It then places the incoming models that far off their slots. MoveCharacter ends
    /// the slide by writing m_moveState directly, so these side effects do not run again.
    /// </summary>
    private MOVESTATE MoveStat
    {
        get { return m_moveState; }
        set
        {
            m_moveState = value;
            m_movestartTime = 0.0f;

            TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
            ResetObject();
            m_moveTarget = (value == MOVESTATE.RIGHT) ? m_mainCamera.transform.right * 6.0f : -m_mainCamera.transform.right * 6.0f;

            int count = 0;
            foreach (GameObject obj in m_aheadobjList.Keys)
            {
                obj.transform.position = m_targetPosition[count%MAX_VIEW_COUNT] + m_moveTarget;

                Character chr = obj.GetComponent<Character>();
                chr.Machine.EnableDefaultState(StateGroupType.Character);
                count++;
            }
        }
    }
    private MOVESTATE m_moveState = MOVESTATE.NONE;
    private float m_movestartTime = 0.0f;

    private Vector3 oldMousePt;
    private Vector3 uiMousePt;

    private bool modelpressed = false;
    private Character m_cameraCharacter = null;
    private bool uipressed = false;

    void Awake()
    {
        // ResetObject runs here so the panels, arrows and backgrounds start hidden before the
        // window is first activated.
        UIIndex = 4;
        ResetObject();
    }
    void Start()
    {
        // Without a packet manager no handlers are registered, so create replies would never reach
        // this screen.
        if (cPacketManager.Instance == null)
            return;

        cPacketManager.Instance.AddHandler((int)ePacketID.PKT_CreateCharacterResult,
            new HTTPPacketExecute(CreateChracterResult));

        AddPacketAction((uint)ePacketID.PKT_CreateCharacter, (uint)ePacketID.PKT_CreateCharacterResult);
        AddPacketAction((uint)ePacketID.PKTDB_DeleteCharacter, (uint)ePacketID.PKTDB_DeleteCharacterResult);
    }

    /// <summary>
    /// Treats SUCCESS and FAILURE_ALREADY_SLOT_NO as accepted, and both update the leader UID. Any
    /// other code shows the server message and returns -1. Only SUCCESS goes on to post the
    /// purchase log and play the selection animation on m_selectCharacter.
    /// </summary>
    int CreateChracterResult(cPacket pack,string jsonpack)
    {
        var packet = cPacketManager.Instance.CreateCharacterResult();

        if (packet.ResultCode != (int)net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.SUCCESS && packet.ResultCode != (int)net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.FAILURE_ALREADY_SLOT_NO)
        {
            WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(pack));
            return -1;
        }

        var userinfo = cPacketManager.Instance.GetUserInfoResult();
        userinfo.LeaderCharacterUID = packet.CharacterUID;

        if (packet.ResultCode != (int)net.fenreto.dreamc.proto.Proto_CreateCharacterResult.ResultCode.SUCCESS)
            return 0;

        var sb = new StringBuilder();
        var jw = new LitJson.JsonWriter(sb);
        jw.WriteObjectStart();
        jw.WritePropertyName("Now");
        jw.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        // The log records gem cost and balance when the class has a gem price. Otherwise it
        // records gold only when NeedGold is above 1; for example, NeedGem 0 with NeedGold 1 logs
        // just the Now timestamp.
        if (m_createinfoProperty.NeedGem > 0)
        {
            jw.WritePropertyName("UseCash");
            jw.Write(m_createinfoProperty.NeedGem);
            jw.WritePropertyName("MyCash");
            jw.Write(userinfo.Gem);
        }
        else if (m_createinfoProperty.NeedGold > 1)
        {
            jw.WritePropertyName("UsePoint_Gold");
            jw.Write(m_createinfoProperty.NeedGold);
            jw.WritePropertyName("MyPoint_Gold");
            jw.Write(userinfo.Gold);
        }
        jw.WriteObjectEnd();

        SendLogManager.Instance.HeadLogData.I_LogId = 5;
        SendLogManager.Instance.HeadLogData.I_LogDetailId = 1;
        SendLogManager.Instance.HeadLogData.I_LogDes = sb.ToString();
        SendLogManager.Instance.POST();
        StartCoroutine(WaitForSelectAnim(m_selectCharacter));

        return 0;
    }

    void OnActivateWindow()
    {
        // DataReset runs on every activation to restart the camera swing. The rest is skipped when
        // models from an earlier activation still exist.
        DataReset();
        if (m_currentobjList.Count > 0)
            return;

        m_targetPosition.Clear();
        m_targetPosition.Add(WorldManager.Instance.CharacterSelectPositionList[0].transform.position);
        m_targetPosition.Add(WorldManager.Instance.CharacterSelectPositionList[2].transform.position);
        m_targetPosition.Add(WorldManager.Instance.CharacterSelectPositionList[1].transform.position);
        m_targetPosition.Add(WorldManager.Instance.CharacterSelectPositionList[3].transform.position);


        var useuserinfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        m_currentPage = 0;
        int count = 0;
        m_infopropertyList.Clear();
        foreach (CreateCharacterInfoProperty property in Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.TableList)
        {
            // Rows with OpenView -1 are left out of the list, so they take no slot and count
            // toward no page.
            if (property.OpenView == -1)
                continue;

            m_infopropertyList.Add(property);


            // Opens on the page that holds the current leader's class. For example, a match at the
            // sixth listed row (count 5) gives page 5 / 4 = 1.
            if (useuserinfo.GetLeaderCharacterDataInfo().Index == property.ID)
                m_currentPage = count / 4;

            CharacterProperty chrproperty = Table<CharacterTable, CharacterProperty>.GetProperty(property.ID);
            List<string> strlist = GetCharacterInfoList(chrproperty);

            m_objinfoList.Add(property.ID, strlist);
            count++;

        }

        CreateCharacter(m_currentPage);
        SetCharacterObject(m_currentPage);
        m_sendCharacter = null;
        return;
    }

    /// <summary>
    /// Spawns the models for list indices page*4 through page*4+3, stopping at the end of the list;
    /// for example, with 6 rows, page 1 spawns indices 4 and 5. The ahead flag decides whether they
    /// go to the incoming or the visible dictionary.
    /// </summary>
    void CreateCharacter(int page,bool ahead = false)
    {
        for (int count = page * MAX_VIEW_COUNT; count < (page + 1) * MAX_VIEW_COUNT; count++)
        {
            if (count >= m_infopropertyList.Count)
                break;

            CharacterProperty chrproperty = Table<CharacterTable, CharacterProperty>.GetProperty(m_infopropertyList[count].ID);

            // Models are built for the UI camera on the GameUI layer, so the raycasts in
            // UpdatePickCamera and OnClick can hit them. Unowned classes get a default data record
            // from GetDataInfo.
            Character chr = GameObjGenerator.Instance.generateCharacterForUICamera(GetDataInfo(chrproperty.ID),
                   chrproperty, m_targetPosition[count % MAX_VIEW_COUNT], m_eventcameraPosition, LayerMask.NameToLayer("GameUI"));

            foreach (Renderer renderer in chr.gameObject.GetComponentsInChildren<Renderer>())
            {
                renderer.useLightProbes = true;
            }

            // The box collider gives the raycasts something to hit. The nav agent is turned off so
            // it does not move the model away from its slot.
            GameUtil.CreateBoxCollider(chr);
            if (ahead)
                m_aheadobjList.Add(chr.gameObject, chrproperty.ID);
            else
                m_currentobjList.Add(chr.gameObject, chrproperty.ID);

            chr.NavAgent.enabled = false;
        }
    }

    /// <summary>
    /// Refreshes the page after a slide, or after the gem or gold shop closes, by snapping models
    /// to their slots, updating arrows and showing the selected class again.
    /// </summary>
    void ResetSubWindow()
    {
        SetCharacterObject(m_currentPage);
        SetArrowObject(m_currentPage);
        m_FirstViewObject.SetActive(false);
        OnClickCharacter(m_selectCharacter);


    }
    
    /// <summary>
    /// Discards any half-built incoming page and puts each visible model back on its slot, in
    /// enumeration order.
    /// </summary>
    void SetCharacterObject(int page)
    {
        foreach (KeyValuePair<GameObject, int> obj in m_aheadobjList)
        {
            GameObject.Destroy(obj.Key);
        }
        m_aheadobjList.Clear();
        int count = 0;
        foreach (KeyValuePair<GameObject, int> obj in m_currentobjList)
        {
            obj.Key.transform.position = m_targetPosition[count % MAX_VIEW_COUNT];
            count++;
        }
    }

    void SetArrowObject(int page)
    {
        m_LeftArrow.SetActive(false);
        m_RightArrow.SetActive(false);

        // The left arrow shows on every page after the first.
        if (page > 0)
            m_LeftArrow.SetActive(true);

        // The right arrow shows only when a later page exists.
        // Example: 9 classes gives pages 0..2, so the arrow shows on pages 0 and 1. With exactly 8
        // classes it shows on page 0 only; OnClickRight and the
        // drag handler apply the same rule.
        if (page < (m_infopropertyList.Count / MAX_VIEW_COUNT))
        {
            if(m_infopropertyList.Count % MAX_VIEW_COUNT != 0 || page < m_infopropertyList.Count / MAX_VIEW_COUNT - 1)
                m_RightArrow.SetActive(true);
        }
    }

    /// <summary>
    /// Tears down everything this screen built and returns the view. It puts the main camera back
    /// at the event viewpoint, then points the top info panel at a helper object that holds the
    /// camera pose saved before the swing.
    /// </summary>
    void OnDeactivateWindow()
    {
        StopCoroutine("WaitForSelectAnim");

        foreach (KeyValuePair<GameObject, int> obj in m_aheadobjList)
            GameObject.Destroy(obj.Key);
        foreach(KeyValuePair<GameObject,int> obj in m_currentobjList)
            GameObject.Destroy(obj.Key);

        m_aheadobjList.Clear();
        m_currentobjList.Clear();
        m_objinfoList.Clear();

        foreach (GameObject obj in m_gameobjectList)
            Destroy(obj);

        m_gameobjectList.Clear();

        WorldManager.Instance.ResetCamera();
        m_mainCamera.transform.position = m_eventcameraPosition;
        m_mainCamera.transform.rotation = m_eventcameraRotation;

        GameObject temp = new GameObject();
        temp.transform.position = m_maincamera_Position;
        temp.transform.rotation = m_maincamera_Rotation;
        List<Camera> extraCamera = null;
        List<UICamera> cameraList = null;
        // When the state this screen was opened over is the inventory or the shop, the panel also
        // gets that window's UI cameras and extra cameras.
        StateType before = Main.Instance.Machine.m_gameSequenceList.Last.Value.Statetype;
        if (before == StateType.Game_inventorystate || before == StateType.Game_shopstate)
        {
            cameraList = WindowManager.Instance.windows[(int)WindowManager.WINDOWINDEX.INVENTORY].controll;
            newInventory inven = WindowManager.Instance.windows[(int)WindowManager.WINDOWINDEX.INVENTORY].panel[0].GetComponent<newInventory>();
            extraCamera = inven.m_extraCamera;
        }
        TopinfoPanel.Instance.SetTargetCamera(temp, cameraList , extraCamera);

    }
    /// <summary>
    /// Returns the screen to a blank state: subject objects on, backgrounds off, class and price
    /// panels off, and both arrows off.
    /// </summary>
    void ResetObject()
    {
        foreach (GameObject obj in m_SubjectObject)
            obj.SetActive(true);

        foreach (GameObject obj in m_BackGroundObject)
            obj.SetActive(false);

        SetViewObject(false);
        m_LeftArrow.SetActive(false);
        m_RightArrow.SetActive(false);
    }

    /// <summary>
    /// Records the fixed event viewpoint from NPC camera entry 7 and the current main camera pose.
    /// It then arms UpdateEventCamera to swing the main camera from that pose to the viewpoint,
    /// starting with the Lerp factor at zero.
    /// </summary>
    void DataReset()
    {
        ResetObject();

        Camera camera = WorldManager.Instance.m_npcCameras[7].camera;
        Transform cameratransform = camera.transform;
        m_eventcameraPosition = cameratransform.position;
        m_eventcameraRotation = cameratransform.rotation;

        m_mainCamera = Camera.main;
        m_maincamera_Position = m_mainCamera.transform.position;
        m_maincamera_Rotation = m_mainCamera.transform.rotation;
        // The event camera is the main camera itself, so the swing moves the player's view
        // directly.
        m_eventCamera = m_mainCamera;
        m_eventCameraTrans = m_eventCamera.transform;
        m_eventCameraTrans.position = m_maincamera_Position;
        m_eventCameraTrans.rotation = m_maincamera_Rotation;

        m_eventcameraMove = true;
        m_startPosition = m_maincamera_Position;
        m_startRotation = m_maincamera_Rotation;
        m_cameraSpeed = 0.0f;
        WorldManager.Instance.ChangeCamera(InGameState.CameraType.CameraType_EventSelect);
    }

    /// <summary>
    /// Handles two kinds of press. A press on the object named CharcterSelect starts a page drag. A
    /// press on a model starts spinning that model as the mouse moves. Both are ignored until
    /// markers exist, while a selection is pending, and during a slide.
    /// </summary>
    void UpdatePickCamera()
    {
        if (m_gameobjectList == null || m_gameobjectList.Count <= 0 || m_sendCharacter != null)
            return;

        if (MoveStat != MOVESTATE.NONE)
            return;

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray0 = m_MainCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray0, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("GameUI")))
            {
                if (hit.collider.gameObject.name == "CharcterSelect")
                {
                    uiMousePt = Input.mousePosition;
                    uipressed = true;
                }
            }
            
            // The model raycast only runs when the press did not land on the select area, so a
            // single press never starts both a drag and a spin.
            Ray ray = m_mainCamera.ScreenPointToRay(Input.mousePosition);

            if (!uipressed && Physics.Raycast(ray, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("GameUI")))
            {
                // Colliders sit on a child of the model, so the Character component is looked up
                // on the collider's parent.
                Character chr = hit.collider.gameObject.transform.parent.GetComponent<Character>();
                if (chr == null)
                    return;

                m_cameraCharacter = chr;
                oldMousePt = Input.mousePosition;
                modelpressed = true;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            oldMousePt = Input.mousePosition;
            modelpressed = false;
            uipressed = false;
        }

        if ((m_cameraCharacter != null) && modelpressed && !uipressed)
        {
            // oldMousePt is refreshed at the end of each frame, so this delta is the movement in
            // one frame. At 10 pixels and 60 frames per second it gives about 11.7 radians per
            // second, which the cap of 13 limits.
            float delta = oldMousePt.x - Input.mousePosition.x;

            if (Mathf.Abs(delta) > 0.0f)
            {
                m_cameraCharacter.rigidbody.angularVelocity = Vector3.up * delta * Time.deltaTime * 70.0f;
                m_cameraCharacter.rigidbody.maxAngularVelocity = 13.0f;
                m_cameraCharacter.rigidbody.angularDrag = 4.0f;
            }
        }
        if (uipressed)
        {
            // uiMousePt stays fixed from the press, so this delta builds up over the drag. Moving
            // the mouse more than 200 pixels to the right gives a negative delta and goes to the
            // previous page; moving it left goes to the next page.
            float delta = uiMousePt.x - Input.mousePosition.x;
            if (delta < -m_DragDistance && m_currentPage > 0)
            {
                OnClickLeft();
                uipressed = false;
                m_cameraCharacter = null;
            }
            else if (delta > m_DragDistance && m_currentPage < (m_infopropertyList.Count - 1) / MAX_VIEW_COUNT)
            {
                OnClickRight();
                uipressed = false;
                m_cameraCharacter = null;
            }
        }
        oldMousePt = Input.mousePosition;
        return;
    }

#region move & create

    /// <summary>
    /// Runs the slide first, then input, then the camera swing, so input is checked against the
    /// slide state left by this frame's movement.
    /// </summary>
    void LateUpdate()
    {
        MoveCharacter();
        UpdatePickCamera();
        UpdateEventCamera();
    }

    void UpdateEventCamera()
    {
        if (!m_eventcameraMove)
            return;

		TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
        // The Lerp factor rises by 0.5 per second and Unity clamps it at 1, so the swing takes
        // about 2 seconds; for example, after 1 second the camera is halfway. The 5.0 limit ends
        // the swing after 10 seconds even if the distance check never passes.
        m_cameraSpeed = m_cameraSpeed + Time.deltaTime * 0.5f;

        Vector3 newposition = Vector3.Lerp(m_startPosition, m_eventcameraPosition, m_cameraSpeed);
        Quaternion newrotation = Quaternion.Lerp(m_startRotation, m_eventcameraRotation, m_cameraSpeed);

        m_eventCameraTrans.position = newposition;
        m_eventCameraTrans.rotation = newrotation;
        if (Vector3.Distance(newposition, m_eventcameraPosition) < 0.1f || m_cameraSpeed > 5.0f)
        {
            m_eventcameraMove = false;
            m_eventCameraTrans.position = m_eventcameraPosition;
            m_eventCameraTrans.rotation = m_eventcameraRotation;
            m_mainCamera.transform.position = m_eventcameraPosition;
            m_mainCamera.transform.rotation = m_eventcameraRotation;
            TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
            // The markers are built a short moment later, through GameInit, once the camera has
            // settled at the viewpoint.
            StartCoroutine(WaitForGameInit());
        }
        return;
    }

    IEnumerator WaitForGameInit()
    {
        yield return new WaitForSeconds(0.1f);
        GameInit();
    }

    /// <summary>
    /// Places the overlay markers for the visible page at each model's screen point, converted with
    /// the event camera. It then chooses a model to show: the first one, or the one whose class
    /// matches the main character's class. It turns on the backgrounds and shows that class.
    /// </summary>
    void GameInit()
    {
        var userinfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        Transform temptrans = transform;
        Character selectchr = null;
        Vector3 newPosition;

        GameObject obj = null;

        foreach (KeyValuePair<GameObject,int> objpair in m_currentobjList)
        {
            Character chr = objpair.Key.GetComponent<Character>();
            newPosition = GameUtil.WordlToScreenPoint(chr.gameObject,0.0f,m_eventCamera);

            obj = AddObject(ObjectType.Name_Object, temptrans, newPosition);
            UILabel infolabel = obj.GetComponentInChildren<UILabel>();

            // Index 2 of the info strings is the class name from the create-info table; see
            // GetCharacterInfoList.
            List<string> strlist = m_objinfoList[m_currentobjList[objpair.Key]];
            infolabel.text = strlist[2];

            if (selectchr == null)
                selectchr = chr;


            if (WorldManager.Instance.MainCharacter.Property.ID == chr.Property.ID)
                selectchr = chr;

            CharacterDataInfo info = null;
            CreateCharacterInfoProperty infoproperty = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty(chr.Property.ID);
            // An owned class gets an in-use marker only when it is the character currently
            // selected. Other owned classes get no marker beyond the name.
            if ((info = userinfo.Characters.Find(x => x.Index == chr.Property.ID)) != null)
            {
                if (info.CharacterUID != Main.Instance.SelectChrDataInfo().CharacterUID)
                    continue;
               
                obj = AddObject(ObjectType.USE_Object, temptrans, newPosition);
                m_usechrProperty = chr.Property;
            }
            else
            {
                obj = AddObject(ObjectType.Lock_Object, temptrans, newPosition);
                UILabel newLabel = obj.GetComponentInChildren<UILabel>();

                if (newLabel != null)
                {
                    // Locked classes that need a friend invite show the invite text. Other locked
                    // classes leave the label empty.
                    if (infoproperty.OpenView == (int)CreateCharacterInfoProperty.OPENVIEW_TYPE.NEED_FRIEND)
                        newLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("FIREND_INVITE").text;
                    else
                        newLabel.text = String.Empty;
                }

                if (infoproperty.NewCharacter)
                    AddObject(ObjectType.New_Object, temptrans, newPosition);
            }
        }

        // Falls back to the selected character's class when no model on this page is the one in
        // use, so the stat comparison still has a baseline.
        if (m_usechrProperty == null)
            m_usechrProperty = Table<CharacterTable, CharacterProperty>.GetProperty((int)Main.Instance.SelectChrDataInfo().Index);

        foreach (GameObject backobj in m_BackGroundObject)
            backobj.SetActive(true);

        OnClickCharacter(selectchr);
        ResetSubWindow();
    }
    
    /// <summary>
    /// Creates one marker from the prefab at index type, parents it to this object at local
    /// position pos with unit scale, and records it for later destruction.
    /// </summary>
    GameObject AddObject(ObjectType type, Transform trans, Vector3 pos)
    {
        GameObject obj = Instantiate(m_GamePrefab[(int)type]) as GameObject;
        obj.transform.parent = trans;
        obj.transform.localPosition = pos;
        obj.transform.localScale = Vector3.one;
        m_gameobjectList.Add(obj);
        return obj;
    }

    /// <summary>
    /// Places the model at slot count / 100 - 1, so a count of 200 uses slot 1, and turns it to
    /// face the event viewpoint with the vertical part removed.
    /// </summary>
    Character CreateCharacterObject(CharacterProperty property,int count)
    {
        Monster mon = new Monster();
        GameUtil.DeepCopy(property, mon);

        mon.position = m_targetPosition[count / 100 - 1];
        Character chr = GameObjGenerator.Instance.generateCharacterForUI(mon,GetDataInfo(property.ID));
        GameUtil.SetGameObjectLayer(chr.gameObject, LayerMask.NameToLayer("EnemyLayer"));

        Vector3 moveDirection = (m_eventcameraPosition-mon.position).normalized;
        moveDirection.y = 0.0f;

        Quaternion newRoatation = Quaternion.LookRotation(moveDirection);
        chr.gameObject.transform.rotation = newRoatation;

        return chr;
    }

    /// <summary>
    /// Returns the player's record for a class, or a new empty record when the player does not own
    /// it.
    /// </summary>
    CharacterDataInfo GetDataInfo(int index)
    {
        var packet = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        CharacterDataInfo info = packet.Characters.Find(x => x.Index == index);
        return (info == null) ? new CharacterDataInfo() : info;
    }

    /// <summary>
    /// Builds a list in a fixed order: 0 icon, 1 description from the message key {AnimName}_des, 2
    /// name, 3 attack, 4 defence, 5 speed times ten, 6 HP, 7 MP. Speed is truncated to an int, so
    /// 1.25 becomes 12.
    /// </summary>
    List<string> GetCharacterInfoList(CharacterProperty property)
    {
        List<string> strlist = new List<string>();
        strlist.Add(property.IconName);
        string text = String.Format("{0}_des", property.AnimName);
        strlist.Add(Table<InGameMessageTable, GameMessage>.GetProperty(text).text);
        strlist.Add(Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty(property.ID).Name);
        strlist.Add(property.Attack.ToString());
        strlist.Add(property.Defence.ToString());
        strlist.Add(String.Format("{0}", (int)(property.Speed * 10.0f)));
        strlist.Add(property.Hp.ToString());
        strlist.Add(property.Mp.ToString());

        return strlist;
    }

    /// <summary>
    /// Reads the icon and description through CharacterState.ClassInfoList indexes, which must
    /// match the order from GetCharacterInfoList. Each stat is then shown as a difference from the
    /// class in use, with speed compared as the times-ten integers.
    /// </summary>
    void SetCharacterInfo(CharacterProperty selectproperty)
    {
        m_ClassObject.SetActive(true);
        List<string> infolist = m_objinfoList[selectproperty.ID];
        
        m_ClassIconSprite.spriteName = infolist[(int)CharacterState.ClassInfoList.ICON];
        m_ClassDescription.text = infolist[(int)CharacterState.ClassInfoList.DESCRIPTION];
        

        if (m_usechrProperty == null)
            return;

        m_ClassAttPoint.text = GameUtil.GetPointDiffIntStr(selectproperty.Attack, m_usechrProperty.Attack);
        m_ClassDefPoint.text = GameUtil.GetPointDiffIntStr(selectproperty.Defence, m_usechrProperty.Defence);
        m_ClassMovePoint.text = GameUtil.GetPointDiffStrNotPercent((int)(selectproperty.Speed * 10.0f), (int)(m_usechrProperty.Speed * 10.0f));
        m_ClassHPPoint.text = GameUtil.GetPointDiffIntStr(selectproperty.Hp, m_usechrProperty.Hp);
        m_ClassMPPoint.text = GameUtil.GetPointDiffIntStr(selectproperty.Mp, m_usechrProperty.Mp);
    }
    
    /// <summary>
    /// Shows one class in the side panel. An unowned class that needs a friend shows the invite
    /// object. Any other unowned class shows its price and buy button. An owned class shows the
    /// select button. The call is ignored during a slide, while a selection is pending, or for a
    /// null model.
    /// </summary>
    void OnClickCharacter(Character selectchr)
    {
        if (MoveStat != MOVESTATE.NONE)
            return;

        if (selectchr == null || m_sendCharacter != null)
            return;

        m_FirstViewObject.SetActive(false);

        m_selectCharacter = selectchr;
        m_ClassObject.SetActive(true);

        SetCharacterInfo(selectchr.Property);
        m_CharacterSelectObject.SetActive(false);

        var userinfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        CharacterDataInfo info = userinfo.Characters.Find(x => x.Index == selectchr.Property.ID);
        CreateCharacterInfoProperty property = m_infopropertyList.Find(x => x.ID == selectchr.Property.ID);

        m_InviteFriendObject.SetActive(false);

        if (info == null)
        {
            if (property != null && property.OpenView == (int)CreateCharacterInfoProperty.OPENVIEW_TYPE.NEED_FRIEND)
            {
                m_InviteFriendObject.SetActive(true);
                m_GemObject.SetActive(false);
                m_BuyObject.SetActive(false);
                m_CharacterSelectObject.SetActive(false);
                
            }
            else
            {
                m_GemObject.SetActive(true);
                m_BuyObject.SetActive(true);
                SelectCharacterInfo(selectchr.Property.ID);
                m_CharacterSelectObject.SetActive(false);
            }
        }
        else
        {
            m_GemObject.SetActive(false);
            m_BuyObject.SetActive(false);
            m_CharacterSelectObject.SetActive(true);
        }

        SetSkillSprite((uint)selectchr.Property.ID);
    }

    /// <summary>
    /// Loads the skill for each icon slot of this class at level 1. A slot with no skill is hidden
    /// and stored as null, so ClickSkillButton ignores it.
    /// </summary>
    void SetSkillSprite(uint classid)
    {
        for (int count = 0; count < m_SkillSprite.Length ; count++)
        {
            m_SkillSprite[count].enabled = true;
            SkillProperty property = SkillTable.GetSkillPerperty(classid, count, 1);
            m_skillProperty[count] = property;
            if (property == null)
            {
                m_SkillSprite[count].enabled = false;
                continue;
            }

            m_SkillSprite[count].spriteName = property.icon;
        }
    }

    void SelectCharacterInfo(int id)
    {
        CreateCharacterInfoProperty property = Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>.GetProperty(id);

        if(property == null)
            return;

        // A gold price of zero means the class is bought with gems. Any nonzero gold price means
        // gold, whatever the gem price is.
        m_buttonstateNeedGem = (property.NeedGold == 0) ? true : false;

        var useuserinfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);

        m_MoneySprite.spriteName = (m_buttonstateNeedGem) ? GemName : MoneyName;

        if (m_buttonstateNeedGem)
        {
            // The label shows the price against the current balance of the same currency.
            m_GemLabel.text = GameUtil.GetColorLabel(property.NeedGem, useuserinfo.Gem, true);
        }
        else
        {
            m_GemLabel.text = GameUtil.GetColorLabel(property.NeedGold, useuserinfo.Gold,true);

        }

        m_LabelBuy.text = String.Format("{0}",((m_buttonstateNeedGem) ? Table<InGameMessageTable, GameMessage>.GetProperty("CharacterGemBuy").text : Table<InGameMessageTable, GameMessage>.GetProperty("CharacterGoldBuy").text));
        m_createinfoProperty = property;
    }

    void SetViewObject(bool view)
    {
        m_GemObject.SetActive(view);
        m_BuyObject.SetActive(view);
        m_ClassObject.SetActive(view);
        m_CharacterSelectObject.SetActive(view);
        m_FirstViewObject.SetActive(view);
    }
    
    /// <summary>
    /// Plays the selection animation on the chosen model. If that class is already the selected
    /// character, it stops there. Otherwise it makes the class the leader, rebuilds the hero in the
    /// world and tells the server.
    /// </summary>
    void OnClickSelect()
    {
        if (m_selectCharacter == null)
            return;

        var userinfo = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        CharacterDataInfo info = userinfo.Characters.Find(x => x.Index == m_selectCharacter.Property.ID);
 
        StartCoroutine(WaitForSelectAnim(m_selectCharacter));

        if (info.Index == Main.Instance.SelectChrDataInfo().Index)
            return;

        userinfo.LeaderCharacterUID = info.CharacterUID;
        MakeHeroCharacter(info);

        cLinkManager.Instance.SendCharacterSelect(info.CharacterUID);
    }

    /// <summary>
    /// Blocks input by setting m_sendCharacter and hides the panels. It stops the idle2 animation,
    /// waits briefly, then plays the select clip once and falls back to a looping stand. After the
    /// clip's length it keeps polling every 0.1 seconds until the clip stops, then returns to the
    /// game. Without a select clip it returns at once.
    /// </summary>
    IEnumerator WaitForSelectAnim(Character chr)
    {
        m_sendCharacter = chr;
        TopinfoPanel.Instance.TopInfoUICamera.enabled = false;
        SetViewObject(false);
        ResetObject();

        string stand1 = CharacterState.GetAnimationName(chr.Property.AnimName, CharacterState.AnimStateName.stand);
        string stand2 = CharacterState.GetAnimationName(chr.Property.AnimName, CharacterState.AnimStateName.idle2);
        string selectsani = CharacterState.GetAnimationName(chr.Property.AnimName, CharacterState.AnimStateName.select);
        AnimationController controller = chr.gameObject.GetComponentInChildren<AnimationController>();
        controller.StopCheckCoroutine();
        if (controller.animation.IsPlaying(stand2))
            controller.animation.Stop(stand2);

        yield return new WaitForSeconds(0.1f);

        AnimationClip clip = GetAnimationClip(controller,chr.Property.AnimName, selectsani);
        
        if (clip != null)
        {
            controller.GetClip(selectsani).wrapMode = WrapMode.Once;

            controller.Play(selectsani, stand1, WrapMode.Loop);
            yield return new WaitForSeconds(controller.GetClip(selectsani).length);
        }
        else
        {
            TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
            IngamePlay.Instance.GameReturnBack();
            yield break;
        }

        while (true)
        {
            if (controller.animation.IsPlaying(selectsani))
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }
            break;
        }

        TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
        IngamePlay.Instance.GameReturnBack();
    }

    /// <summary>
    /// Checks the controller first. Otherwise it loads the clip from
    /// Resources/Animations/{name}/{animname} and adds it to the controller, so later calls find it
    /// there. It returns null when neither has the clip.
    /// </summary>
    AnimationClip GetAnimationClip(AnimationController controller,string name, string animname)
    {
        AnimationClip clip = controller.GetClip(animname);

        if (clip != null)
            return clip;

        string path = string.Format("{0}/{1}/{2}", ResourceName, name, animname);

        clip = ResourceManager.Instance.RetrieveObject<AnimationClip>(path);

        if (clip == null)
            return null;

        controller.AddClip(animname, clip);
        return clip;
    }

    /// <summary>
    /// Builds a new hero from the class row with the player's display name and places it where the
    /// old main character stood. It makes the hero the only friendly character and the mouse
    /// target, destroys the old main character, and reinitialises IngamePlay.
    /// </summary>
    void MakeHeroCharacter(CharacterDataInfo chrinfo)
    {
        CharacterProperty chrproperty = Table<CharacterTable, CharacterProperty>.GetProperty((int)chrinfo.Index);

        if (chrproperty == null)
            return;

        Vector3 position = WorldManager.Instance.MainCharacter.transform.position;
        Monster mon = new Monster();
        GameUtil.DeepCopy(chrproperty, mon);
        mon.Name = Main.Instance.GetRealOrSubNickName();

        Main.Instance.SelectChrInfo = mon;
        Character chr = GameObjGenerator.Instance.generateCharacter(mon, chrinfo);
        // The nav agent is off while the position is set and is turned back on at the new spot.
        chr.NavAgent.enabled = false;
        chr.transform.position = position;
        chr.NavAgent.enabled = true;
        chr.RanDomSkill = false;

        chr.Initilize();

        WorldManager.Instance.Friendly.Clear();
        WorldManager.Instance.AddFriendlyCharacter(chr);

        // Colliders tagged weapon are removed from the new hero.
        foreach (Collider col in chr.gameObject.GetComponentsInChildren<Collider>())
        {
            if (col.tag == "weapon")
                Destroy(col);
        }

        MouseInput.Instance.SetNewTarget(chr);
        chr.AdjustAllStateDelegate();
        chr.ResetEquipAttributeItem(chr.Chrdatainfo.CharacterUID);
        // DestroyImmediate removes the old main character before the new one takes its place in
        // WorldManager.
        DestroyImmediate(WorldManager.Instance.MainCharacter.gameObject);
        WorldManager.Instance.MainCharacter = chr;
        IngamePlay ingameplay = GameObject.Find("IngamePlay").GetComponent<IngamePlay>();
        ingameplay.Initialize();
    }

    /// <summary>
    /// Picks a model under the mouse on the GameUI layer. If it is not the model already selected,
    /// it plays idle2 followed by a looping stand on that model, then shows its class.
    /// </summary>
    void OnClick()
    {
        if (m_sendCharacter != null)
            return;

        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (!Physics.Raycast(ray, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("GameUI")))
            return;

        Character chr = hit.collider.gameObject.transform.parent.GetComponent<Character>();
        if (chr == null)
            return;


        if(chr != m_selectCharacter)
        {
            
            string idlestr = CharacterState.GetAnimationName(chr.Property.AnimName, CharacterState.AnimStateName.idle2);
            string standstr = CharacterState.GetAnimationName(chr.Property.AnimName, CharacterState.AnimStateName.stand);

            AnimationController controller = chr.gameObject.GetComponentInChildren<AnimationController>();
            AnimationClip clip = GetAnimationClip(controller, chr.Property.AnimName, standstr);

            if (clip != null)
            {
                controller.Stop(idlestr);
                clip.wrapMode = WrapMode.Once;
                controller.Play(idlestr, standstr, WrapMode.Loop);
            }

        }

        OnClickCharacter(chr);
    }

    /// <summary>
    /// Checks the balance in UserInfo2Inven against the stored price. When it is short, it opens
    /// the gem or gold shop, which calls ResetSubWindow on return. Otherwise it hides the screen
    /// and sends a create request for the class ID; the reply is handled by CreateChracterResult.
    /// </summary>
    void OnBuyClick()
    {
        var userinfo = cPacketManager.Instance.GetUserInfoResult();

        if (m_buttonstateNeedGem)
        {
            if (userinfo.UserInfo2Inven.Gem < m_createinfoProperty.NeedGem)
            {
                IngamePlay.Instance.PopupGemShop(ResetSubWindow);
                return;
            }
        }
        else
        {
            if (userinfo.UserInfo2Inven.Gold < m_createinfoProperty.NeedGold)
            {
                IngamePlay.Instance.PopupGoldShop(ResetSubWindow);
                return;
            }
        }
        ResetObject();
        cLinkManager.Instance.CreateReq((ushort)m_createinfoProperty.ID);
    }

    /// <summary>
    /// The markers are destroyed because they belong to the outgoing page. The next page's models
    /// are spawned off to the side, and setting MoveStat starts the slide.
    /// </summary>
    void OnClickRight()
    {
        if (m_currentPage >= (m_infopropertyList.Count - 1) / MAX_VIEW_COUNT)
            return;

        foreach (GameObject obj in m_gameobjectList)
            Destroy(obj);

        m_gameobjectList.Clear();
        CreateCharacter(m_currentPage + 1,true);
        MoveStat = MOVESTATE.RIGHT;
    }

    void OnClickLeft()
    {
        if (m_currentPage == 0)
            return;

        foreach (GameObject obj in m_gameobjectList)
            Destroy(obj);

        m_gameobjectList.Clear();
        CreateCharacter(m_currentPage - 1,true);
        MoveStat = MOVESTATE.LEFT;
    }


    /// <summary>
    /// Moves the outgoing models from their slots by minus m_moveTarget while the incoming models
    /// move from plus m_moveTarget onto the slots, both using the same clamped Lerp factor. When
    /// the first incoming model is within 0.1 of slot 0, the slide ends.
    /// </summary>
    void MoveCharacter()
    {
        if (MoveStat == MOVESTATE.NONE)
            return;

        bool stat = (MoveStat == MOVESTATE.RIGHT) ? true : false;

        m_movestartTime += Time.deltaTime;
        
        GameObject firstobj = null;

        Vector3 targetpos;
        Vector3 target;
        Vector3 changePos;
        int count = 0;
        foreach (GameObject obj in m_currentobjList.Keys)
        {
            targetpos = m_targetPosition[count%MAX_VIEW_COUNT];
            target = m_targetPosition[count%MAX_VIEW_COUNT] - m_moveTarget;
            changePos = Vector3.Lerp(targetpos, target, m_movestartTime * movespeed);
            obj.transform.position = changePos;
            count++;
        }

        count = 0;
        foreach (KeyValuePair<GameObject, int> obj in m_aheadobjList)
        {
            targetpos = (m_targetPosition[count%MAX_VIEW_COUNT]) + m_moveTarget;
            target = m_targetPosition[count%MAX_VIEW_COUNT];
            changePos = Vector3.Lerp(targetpos, target, m_movestartTime * movespeed);
            obj.Key.transform.position = changePos;
            if (firstobj == null)
                firstobj = obj.Key;
            count++;
        }

        // Ending the slide snaps the incoming models to their slots, destroys the old ones, makes
        // the incoming set the visible page, schedules GameInit to rebuild the markers, and steps
        // the page number.
        Vector3 curPos = firstobj.transform.position;
        Vector3 movePos = m_targetPosition[0];
        if (Vector3.Distance(curPos, movePos) < 0.1f)
        {
            count = 0;
            foreach (KeyValuePair<GameObject, int> obj in m_aheadobjList)
            {
                obj.Key.transform.position = m_targetPosition[count%MAX_VIEW_COUNT];
                count++;
            }

            foreach (KeyValuePair<GameObject, int> obj in m_currentobjList)
            {
                GameObject.Destroy(obj.Key);
            }
            m_currentobjList.Clear();

            foreach (KeyValuePair<GameObject, int> obj in m_aheadobjList)
            {
                m_currentobjList.Add(obj.Key, obj.Value);
            }
            m_aheadobjList.Clear();
            TopinfoPanel.Instance.TopInfoUICamera.enabled = true;

            StartCoroutine(WaitForGameInit());

            m_currentPage = (stat) ? m_currentPage + 1 : m_currentPage - 1;
            // Writes the field rather than MoveStat so the setter's reset and repositioning do not
            // run again.
            m_moveState = MOVESTATE.NONE;
        }
        return;
    }

    /// <summary>
    /// Index is the skill slot, 0 to 3, as filled by SetSkillSprite. The modal is opened before
    /// Init so the popup shows the chosen skill.
    /// </summary>
    void ClickSkillButton(int index)
    {
        if (m_skillProperty[index] == null)
            return;

        UIPopupSkillinfo newpopup = WindowManager.Instance.Modalbase.GetModalList<UIPopupSkillinfo>(ModalType.ModalType_SkillInfo);

        if (newpopup == null)
            return;

        WindowManager.Instance.DoModal(ModalType.ModalType_SkillInfo);
        newpopup.Init(m_skillProperty[index]);
    }
    void ClickButton1()
    {
        ClickSkillButton(0);
    }

    void ClickButton2()
    {
        ClickSkillButton(1);
    }
    
    void ClickButton3()
    {
        ClickSkillButton(2);
    }

    void ClickButton4()
    {
        ClickSkillButton(3);
    }

    void OnClickFriendInvite()
    {
    }

#endregion
}
