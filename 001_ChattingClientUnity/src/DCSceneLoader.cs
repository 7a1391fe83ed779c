/*
 * Drives scene changes through one persistent loading-screen component. Setting LoadStage queues
 * the empty scene and then the target scene. Update starts one async load at a time, gated by
 * waitplay, and starts WaitStart once the queue is empty. Each finished level goes through
 * OnLevelWasLoaded, which clears objects and runs LoadCompleteAction. LoadCompleteAction builds
 * the background, fires the registered callbacks and places characters and monsters from
 * WorldManager.Instance.Mobpos through LoadPosition. LoadCharacterPosition is the entry point that
 * loads Mobpos and sets LoadStage, while the overlay shows a random tip and a random default,
 * full-image or pet panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DCSceneLoader : MonoBehaviour
{
	public const string VILLGE_LOAD_NAME = "Lobby/Lobby02";  
	public const string CAMERA_POS = "CameraPos";

    public static string TITLE_SCENE_NAME = "title";
	public static string SELECT_SCENE_NAME ="NewMakeSelect";
    public static string MAIN_SCENE_NAME = "GameScene";
	public static string VILLAGE_NAME = "Lobby02";	
	public static string PVP_SCENE_NAME = "pvp_map01";
	public static string EMPTY_SCENE_NAME = "GameEmpty";
	/// <summary>
	/// InitPetBattleScene picks a random index into this array and GetPetBattleScene returns that
	/// entry, so the two calls must happen in that order for a new pick.
	/// </summary>
	public static string[] PETBATTLE_SCENE_NAME = new string[]{"pvp_map05"};
	public static string SEIZER_RANKING_SCENE_NAME = "arena_map";
	public static string PREVIEWSKLL_SCENE_NAME = "PreviewSkill";

	/// <summary>
	/// Holds the last value written to LoadStage. LoadCharacterPosition matches requested names
	/// against it to skip a reload, and Reset clears it.
	/// </summary>
	private string m_loadStageName = string.Empty;
	public string LoadStageName
	{
		get { return m_loadStageName; }
	}

    const string DEFAULT_BACK = "BG_Gray";
	public delegate void LoadingDoneState();
	/// <summary>
	/// Queued by DoLoadCompleteFunc and run 0.1 s later through WaitForLoading, so it runs after
	/// LoadPosition has placed characters in the same frame.
	/// </summary>
	public LoadingDoneState m_LoadingDoneState;
	/// <summary>
	/// Runs only on the Mobpos path of LoadCompleteAction, after LoadPosition, and is cleared
	/// afterwards so it fires once per registration.
	/// </summary>
	public LoadingDoneState m_LoadDoneComplete;
    /// <summary>
    /// Calls the VoidDelegate with m_myObject and clears the caller's field only if the callback
    /// did not replace it during the call, so a callback that registers a new one keeps it for the
    /// next load. The LoadingDoneState is handed to a coroutine and the field is cleared at once;
    /// the coroutine holds its own reference, so clearing the field does not stop it.
    /// </summary>
    void DoLoadCompleteFunc(ref UIEventListener.VoidDelegate func1, ref LoadingDoneState loaddone)
    {
        if (func1 != null)
        {
            UIEventListener.VoidDelegate tempfunc = func1;
            func1(m_myObject);
            if (tempfunc == func1)
                func1 = null;
        }
        if (loaddone != null)
        {
            // The string must match the method name WaitForLoading; renaming the method without
            // this string stops the state from being run.
            StartCoroutine("WaitForLoading", loaddone);
            loaddone = null;
        }

    }

	public UIEventListener.VoidDelegate loadingdonecallback;
   
    public Main               m_mainAPP;

    public string NextPosition;
  

    public UIPanel loadingImgage;
    private AsyncOperation m_operation;

    public UISprite m_loadingbackSprite;
    public UIWidget m_loadingbackWidget;
    public UILabel  m_Tip;                   /// 로딩중 팁 메시지.
    /// <summary>
    /// SetProgress stores a value only when it is not below this one, so the stored progress never
    /// moves down.
    /// </summary>
    private float m_oldprogressValue;
	private bool m_sceneloadComplete;
	public bool SceneLoadComplete
	{
		get { return m_sceneloadComplete; }
	}
	
	/// <summary>
	/// FIFO of scene names. Update dequeues one only when no load is in flight, and Reset empties
	/// it.
	/// </summary>
	private System.Collections.Generic.Queue <string>		m_loadWaitList = new System.Collections.Generic.Queue<string>();

	/// <summary>
	/// True while no async load is running. Update sets it false when it starts a load and true
	/// when the load reports isDone; WaitStart and Reset also set it true.
	/// </summary>
	private bool waitplay = true; 

    /// <summary>
    /// Set in Awake and cleared the first time WaitStart reaches the lobby branch.
    /// </summary>
    bool m_bShowNotice;

    public GameObject m_myObject;
    public GameObject m_PetloadingObject;
    public UISprite m_SpritePet;
    public UILabel m_LabelPetName;
    public GameObject[] m_Stars;

	private static DCSceneLoader m_instance;

	/// <summary>
	/// Lazily finds an existing object named loadingUI or instantiates the prefab, keeps it across
	/// scene loads and caches its child UIPanel. A GameObject named GameAPP with a Main component
	/// must exist, because GetComponent is called on the Find result without a null check.
	/// </summary>
	public static DCSceneLoader Instance
	{
		get
		{
			if(null == m_instance){
                GameObject exitLoadObj = GameObject.Find("loadingUI");
                if (exitLoadObj == null)
                {

                    GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/LoadingUI/loadingUI");
                    GameObject temp = Instantiate(obj) as GameObject;
                    DontDestroyOnLoad(temp);
                    // Instantiate appends "(Clone)" to the name. Restoring the prefab name lets a
                    // later GameObject.Find("loadingUI") locate this instance after the static is
                    // cleared.
                    temp.name = obj.name;
                    m_instance = temp.GetComponent<DCSceneLoader>();
                    
                }
                else
                {
                    m_instance = exitLoadObj.GetComponent<DCSceneLoader>();
                }

				m_instance.loadingImgage = m_instance.GetComponentInChildren<UIPanel>();
				// DontRequireReceiver avoids an error when no component on the panel has
				// RearrageWidget.
				m_instance.loadingImgage.SendMessage("RearrageWidget",HUDScale.aspectRatio, SendMessageOptions.DontRequireReceiver);
				m_instance.loadingImgage.enabled = true;
			}

			if(null == m_instance.m_mainAPP)
			{
				m_instance.m_mainAPP = GameObject.Find("GameAPP").GetComponent<Main>();
			}

			return m_instance;
		}
	}

    bool m_displayLoadingImage;
    /// <summary>
    /// The setter ignores unchanged values, so the tip and image are rerolled only on a
    /// false-to-true change. While the loaded level is MAIN_SCENE_NAME, turning it on only records
    /// the flag and shows nothing.
    /// </summary>
    public bool displayLoadingImage {
        get {
            return m_displayLoadingImage;
        }
        set {
            if (m_displayLoadingImage == value)
                return;

            m_displayLoadingImage = value;
            if (value)
            {             

                if (string.Compare(Application.loadedLevelName, MAIN_SCENE_NAME) != 0)
                {
                    m_myObject.SetActive(true);
                    SetLoadingTip();
                    InitLoadingImage();
                }
               
            }
            else
            {
                m_myObject.SetActive(false);
            }
                        
        }
    }


    private GameObject m_MapEffect = null;
    public GameObject MapEffect
    {
        get
        {
            return m_MapEffect;
        }
        set
        {
            m_MapEffect = value;
        }
    }
	/// <summary>
	/// m_myObject is set here, before Start, because displayLoadingImage and DoLoadCompleteFunc use
	/// it.
	/// </summary>
	void Awake()
	{
		m_bShowNotice = true;
        m_myObject = gameObject;
	}

	void Start ()
	{
		if(null == m_mainAPP)
		{
			m_mainAPP = GameObject.Find("GameAPP").GetComponent<Main>();
		}
	}

    IEnumerator TestProgress()                 //// tesing code 
    {
        float progress = 0;
        while (true)
        {
            progress += Time.deltaTime;
            if (progress > 1)
                progress = 0;

            SetProgress(progress);
            yield return new WaitForSeconds(0.1f);
        }
     }

	/// <summary>
	/// Clearing the static makes the next Instance access find or rebuild the loader.
	/// </summary>
	void OnDestroy()
	{
		m_instance = null;		
		loadingdonecallback = null;
	}

	private bool m_OnClearResource = false;
	public bool OnClearResource
	{
		get { return m_OnClearResource; }
		set { m_OnClearResource = value; }
	}
	/// <summary>
	/// Clears caches only when the flag set by LoadCharacterPosition in lobby mode is pending, the
	/// stage name is not empty and repeat-quest play mode is off; the flag is consumed so a clear
	/// happens once per request. After the resource map and sounds are cleared, the village returns
	/// early; any other stage preloads table assets for the intrusion area or the default area,
	/// depending on the start-quest packet.
	/// </summary>
	void CheckClearResource(string loadstage)
	{
		if(string.IsNullOrEmpty(loadstage)) 
			return;

		if(RepeatQuestManager.Instance.PlayMode)
            return;

		if(false == OnClearResource)
			return;

		OnClearResource = false;

		ResourceManager.Instance.ClearResourceMap();
		SoundManager.Instance.ClearSound();
		
		if(string.Compare(loadstage,VILLAGE_NAME)==0) return;

		PKT_StartQuestResult startquest = cPacketManager.Instance.Allocate<PKT_StartQuestResult>((uint)ePacketID.PKT_StartQuestResult);
		if(startquest.IsIntrusion)
		{
			PreLoadDataTable.PreloadFromTable(PreLoadDataTable.AREA_TYPE.QUEST_INTRUSION);			
		}
		else
		{
			PreLoadDataTable.PreloadFromTable(PreLoadDataTable.AREA_TYPE.DEFAULT);
		}
	}

	/// <summary>
	/// Write-only. Each assignment runs CheckClearResource while the old scene is still loaded,
	/// shows the overlay and queues two scenes. The empty scene replaces the current one first, and
	/// OnLevelWasLoaded skips its setup for that scene.
	/// </summary>
	public string LoadStage
	{
		set {
			CheckClearResource(value);
			displayLoadingImage = true;
			m_loadWaitList.Enqueue(EMPTY_SCENE_NAME);
			m_loadWaitList.Enqueue(value);
		    m_loadStageName = value;
		    SetProgress(0);			
		}
	}

	/// <summary>
	/// Drops any queued scenes and marks the loader idle so the next LoadStage starts immediately;
	/// it also forces a GC and an unload of unused assets.
	/// </summary>
	public void Reset()
	{
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		m_loadStageName = string.Empty;
		m_loadWaitList.Clear();
		waitplay = true;
	}

	/// <summary>
	/// Collects tips whose Level is above the highest character level and whose ClearNo passes
	/// CheckTooltip, then shows one of them at random. Example: max level 10, tips with Level 5, 12
	/// and 20 where the last two pass the check gives lvList {1,2}; Random.Range(0,2) returns 0 or
	/// 1 because the int upper bound is exclusive. An empty list hides the label.
	/// </summary>
	public void SetLoadingTip()
	{
		PKT_GetUserInfoResult getResult = cPacketManager.Instance.GetUserInfoResult();
		int lv = getResult.GetMaxCharacterLevel();
		uint eventBordBit = getResult.m_UserInfo2Event.m_EventBit;
		List<int> lvList = new List<int>();
		for (int i = 0; i < Table<LoadingTip, TipMessage>.Count; ++i)
		{
			TipMessage tip = Table<LoadingTip, TipMessage>.GetProperty(i);
			
			bool alreadyTip = getResult.UserInfo2Game.CheckTooltip(tip.ClearNo);
			if(tip.Level > lv  && alreadyTip)
			{
				lvList.Add(i);
			}
		}

		if(lvList.Count == 0)
		{
			m_Tip.gameObject.SetActive(false);
		}
		else
		{
			m_Tip.gameObject.SetActive(true);
			int rd = UnityEngine.Random.Range(0, lvList.Count);
			TipMessage tip = Table<LoadingTip, TipMessage>.GetProperty(lvList[rd]);
			
			m_Tip.text = tip.text;
		}
		
	}    
    public UIRepositionScript m_Reposition;
    public UISprite m_AreaSprite;
    public UISprite m_TypeSprite;
    public UILabel m_LabelDialogue;
    public GameObject m_DefaultObject;
    public UISprite m_DefaultSprite;
    public UILabel m_DefaultText;

    public GameObject m_FullImageObject;
    public UISprite m_FullImageSprite;

    /// <summary>
    /// Draws one index over the visible layouts and pets together: indexes below the layout count
    /// choose a layout, the rest choose the pet panel. Example: 3 layouts and 2 pets give rd in
    /// 0..4, and rd 3 selects the pet branch, which draws a fresh index among the pets. A layout
    /// whose view is neither DEFAULT nor FULL_IMAGE leaves the panels as they were.
    /// </summary>
    void InitLoadingImage()
    {

        List<LoadTableKind> LoadTableList = NonePropertyTable<LoadingTable>.Instacne.LoadTableList.FindAll(x => x.m_view != LOADING_VIEW_TYPE.NOT);
        List<LoadingPet> LoadPetlList = NonePropertyTable<LoadingTable>.Instacne.LoadingPetList.FindAll(x => x.m_view != LOADING_VIEW_TYPE.NOT);

        int allCount = LoadTableList.Count + LoadPetlList.Count;
        int rd = UnityEngine.Random.Range(0, allCount);

        // With no visible entries, only the pet panel is hidden and no layout is applied.
        if (allCount == 0)
        {
            m_PetloadingObject.SetActive(false);
            return;
        }

       
        if (LoadTableList.Count > rd)
        {
            LoadTableKind defaultInfo = LoadTableList[rd];
            if (defaultInfo.m_view == LOADING_VIEW_TYPE.DEFAULT)
            {
				SetDefault(defaultInfo);
				m_DefaultObject.SetActive(true);
				m_PetloadingObject.SetActive(false);
				m_FullImageObject.SetActive(false);
			}
            else if (defaultInfo.m_view == LOADING_VIEW_TYPE.FULL_IMAGE)
            {
                SetFullImage(defaultInfo);
                m_DefaultObject.SetActive(false);
                m_PetloadingObject.SetActive(false);
                m_FullImageObject.SetActive(true);
            }
        }
        else
        {
            rd = UnityEngine.Random.Range(0, LoadPetlList.Count);
            LoadingPet petInfo = LoadPetlList[rd];
            SetPet(petInfo);
            m_DefaultObject.SetActive(false);
            m_PetloadingObject.SetActive(true);
            m_FullImageObject.SetActive(false);
			
            return;
        }

    }

    void SetFullImage(LoadTableKind DefaultInfo)
    {
        m_FullImageSprite.spriteName = DefaultInfo.m_image;
    }

    void SetDefault(LoadTableKind DefaultInfo)
    {
        m_DefaultSprite.spriteName = DefaultInfo.m_image;
        m_DefaultText.text = Table<InGameMessageTable, GameMessage>.GetProperty(DefaultInfo.m_Text).text;
    }

    /// <summary>
    /// The first PetData.Star entries of m_Stars are shown and the rest hidden; for example, Star 3
    /// with five star objects shows 0-2 and hides 3-4. OnlyReposition runs after the toggling so
    /// the layout uses the final active set.
    /// </summary>
    void SetPet(LoadingPet PetInfo)
    {
        PetProperty PetData = Table<PetTable, PetProperty>.GetProperty(PetInfo.m_id);
        for (int i = 0; i < m_Stars.Length; i++)
        {
            if (i < PetData.Star)
            {
                m_Stars[i].SetActive(true);
            }
            else
            {
                m_Stars[i].SetActive(false);
            }
        }
        m_Reposition.OnlyReposition();
        m_LabelPetName.text = PetData.Name;
        m_SpritePet.spriteName = PetData.IconName;

        m_AreaSprite.spriteName = PetLibraryTable.GetAreaIcon(PetData.PetAREA_TYPE);
        m_TypeSprite.spriteName = PetTable.GetTypeSprite(PetData.ID);

        m_LabelDialogue.text = Table<InGameMessageTable, GameMessage>.GetProperty(PetInfo.m_Dialogue).text;
    }

	
    /// <summary>
    /// When idle and a name is queued, shuts windows down if IngamePlay exists, dequeues one name,
    /// starts LoadLevelAsync and records the name on Main. While the load runs it feeds progress.
    /// Once isDone it marks itself idle so the next queued scene starts on the next frame. Only an
    /// empty queue pushes progress to 1 and starts WaitStart, so after LoadStage it runs once for
    /// the target scene, not for the empty one.
    /// </summary>
    void Update () {
        if (cLinkManager.Instance._JoinedGameServer && Main.Instance._bGuest)
        {
            if (m_loadWaitList.Count > 0 && waitplay)
            {
                if (null != IngamePlay.Instance)
                {
                    WindowManager.Instance.ShutDown();
                }
                string loadname = m_loadWaitList.Dequeue();
               
                m_operation = Application.LoadLevelAsync(loadname);
                Main.Instance._lastLoadSceneName = loadname;
                waitplay = false;
                m_sceneloadComplete = false;
            }
        }
        else
        {
            if (m_loadWaitList.Count > 0 && waitplay)
            {
                if (null != IngamePlay.Instance)
                {
                    WindowManager.Instance.ShutDown();
                }
                string loadname = m_loadWaitList.Dequeue();
                m_operation = Application.LoadLevelAsync(loadname);
                Main.Instance._lastLoadSceneName = loadname;
                waitplay = false;
                m_sceneloadComplete = false;
            }
          
        }
		
        // Nothing is in flight, so there is no progress to track.
        if (waitplay == true)
            return;

		if(null != m_operation)
		{
	        if (!m_operation.isDone)
	        {
	            SetProgress(m_operation.progress);
			}
	        else
	        {
				if(false == waitplay)
				{
	                waitplay = true;
	                if (m_loadWaitList.Count <= 0)
	                {
	                    SetProgress(1);
	                    StartCoroutine(WaitStart());
	                }
	            }
         	}
		}
	}

    public bool IsInLobby()
    {
        return (string.Compare(Application.loadedLevelName, VILLAGE_NAME) == 0);
    }

    /// <summary>
    /// Waits 0.1 s, hides the overlay and, in the lobby, requests guild notify info when no battle
    /// mode is set and refreshes the top info panel and window conditions.
    /// </summary>
    IEnumerator  WaitStart()
    {
        yield return new WaitForSeconds(0.10f);
        displayLoadingImage = false;
        waitplay = true;

        // Checks both the last requested scene and the loaded level, so the lobby branch runs if
        // either one is the village.
        if (Main.Instance._lastLoadSceneName == VILLAGE_NAME || Application.loadedLevelName == VILLAGE_NAME)
        {
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
            {
                HomeCheck();
            }

            if (true == m_bShowNotice)
            {
                m_bShowNotice = false;
            }
            if (null != TopinfoPanel.Instance)
            {
                TopinfoPanel.Instance.TopInfoUICamera.enabled = true;

                if(null != WindowManager.Instance)
                {
                    WindowManager.Instance.SetConditionUI();
                }
                TopinfoPanel.Instance.ResetSubWindow(); 
            }
        }
        
        yield break;
    }




    void  HomeCheck()
    {
        PKT_GetUserInfoResult getUserInfoPKT = cPacketManager.Instance.GetUserInfoResult();
        cLinkManager.Instance.TryGetNotifyInfo(getUserInfoPKT.UserInfoGuild.GuildUID);

    }

    /// <summary>
    /// Looks up the loaded background root by name. A match parented to something other than
    /// WorldManager is renamed with "child" and the search repeated, so that object drops out of
    /// the Find and another object with the base name is used. The root becomes the background and
    /// its colliders become the navmesh plane.
    /// </summary>
    public void  BackGroundJob(string basename)
    {
        GameObject srcgo = GameObject.Find(basename);
        if (null == srcgo)
            return;

        if (null != srcgo.transform.parent && srcgo.transform.parent != WorldManager.Instance.transform)
        {
            srcgo.name += "child";
            srcgo = GameObject.Find(basename);
        }

        WorldManager.Instance.AddBackGround(srcgo);

		WorldManager.Instance.CreateSpawnModeling();
        WorldManager.Instance.navmeshPlane = new System.Collections.Generic.List<Collider>(srcgo.GetComponentsInChildren<Collider>());


        Light[] lights = srcgo.GetComponentsInChildren<Light>();
        foreach (Light light in lights) 
		{
			// Only directional lights become the Sun and other lights are disabled, but a light on
			// the "light" layer is re-enabled below whatever its type.
			if(LightType.Directional == light.type)	// tagging to baselight
			{
                WorldManager.Instance.Sun = light;
			}
            else
            {
				light.enabled = false;
			}
            
			if(light.gameObject.layer == LayerMask.NameToLayer("light"))
			{
				light.enabled = true;
				// The mask keeps only the GameUI layer bit; for example, layer 5 gives 1 << 5 =
				// 32.
				light.cullingMask = 1 << LayerMask.NameToLayer("GameUI");
			}   
        }

        
        WorldManager.Instance.m_npcCameras.Clear();
        // Camera children are deactivated and sorted by name with string.Compare, so their index
        // order follows their names.
        Transform campos = srcgo.transform.FindChild("CAMERAS");
        if (null != campos)
        {
            for (int i = 0; i < campos.transform.childCount; ++i)
            {
                GameObject go = campos.transform.GetChild(i).gameObject;
                go.SetActive(false);
                WorldManager.Instance.m_npcCameras.Add(go);
            }
            WorldManager.Instance.m_npcCameras.Sort(delegate(GameObject x, GameObject y) { return string.Compare(x.name, y.name); });
        }
        WorldManager.Instance.CharacterSelectPositionList.Clear();
        Transform posroot = srcgo.transform.FindChild("Position");
        if (null != posroot)
        {
            for (int i = 0; i < posroot.transform.childCount; ++i)
            {
                GameObject childgo = posroot.transform.GetChild(i).gameObject;
                childgo.SetActive(false);
                WorldManager.Instance.CharacterSelectPositionList.Add(childgo);
            }
            WorldManager.Instance.CharacterSelectPositionList.Sort(delegate(GameObject x, GameObject y) { return string.Compare(x.name, y.name); });
        }

        //펫위치 차일드 내용 참조
        Transform petPos = srcgo.transform.FindChild("PetPosition");
        // Pet destinations are gathered without deactivation, and pets are created in town only
        // when the PetPosition node exists.
        WorldManager.Instance.PetMoveDestinationList.Clear();
        if (null != petPos)
        {
            List<GameObject> temp = WorldManager.Instance.PetMoveDestinationList;
            for (int i = 0; i < petPos.transform.childCount; ++i)
            {
                GameObject childgo = petPos.transform.GetChild(i).gameObject;
                temp.Add(childgo);
            }
            WorldManager.Instance.CreatePetInTown();
        }

      

    }

    /// <summary>
    /// Runs after every level load: unloads the previous assets and clears objects, stops for the
    /// empty and skill-preview scenes, then preloads monsters, finishes the load and loads tables
    /// once per mode.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
       
        #region 이전 리소스 지우기

        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        #endregion

		InGameState.ClearObject();
        if (Application.loadedLevelName == EMPTY_SCENE_NAME || Application.loadedLevelName == PREVIEWSKLL_SCENE_NAME)
        {
			return;
		}

		WorldManager.Instance.PreLoadMonster();

		LoadCompleteAction();
        
		// 테이블 로드 
		if(WorldManager.Instance.BattleField > WorldManager.BattleMod.BattleMod_Seizer){
			PreLoadTable();
		}

        if (WorldManager.Instance.BattleField == WorldManager.BattleMod.BattleMod_None)
        {
            PreLoadLobbyTable();
        }
    }


    /// <summary>
    /// Set once for the life of this component, so the lobby tables load only on the first lobby
    /// arrival.
    /// </summary>
    bool m_preloadlobbyTable = false;
    void PreLoadLobbyTable()
    {
        if (m_preloadlobbyTable == true)
            return;

        m_preloadlobbyTable = true;
        Table<DamageConditionTable, DamageConditionProperty>.LoadTable();
        Table<HeaderPetEffectTable, HeaderPetEffectProperty>.LoadTable();
    }

    /// <summary>
    /// Same one-shot guard for the battle tables.
    /// </summary>
    bool m_preloadTable = false;	
	void PreLoadTable()
	{
		if(m_preloadTable == true)
			return;

		m_preloadTable = true;
		Table<BattleTable,BattleProperty>.LoadTable();
		Table<TriggerShapeTable,TriggerShapeProperty>.LoadTable();
		Table<DamageConditionTable,DamageConditionProperty>.LoadTable();
		Table<MonsetSkillTable,MonsetSkillProperty>.LoadTable();
		
		EmptyTable<AnimationTable>.LoadTable();
		
		Table<PassivePercentageTable, PassivePercentageProperty>.LoadTable();
		Table<CharacterPassiveTable, CharacterPassiveProperty>.LoadTable();
		
		NonePropertyTable<CharacterBalanceTable>.LoadScript();
	}
	
	
	/// <summary>
	/// Sets the complete flag and the game speed, then runs the Mobpos path or clears the map
	/// effect.
	/// </summary>
	void LoadCompleteAction()
    {
        m_sceneloadComplete = true;

        //씬 로딩이 끝나면 게임화면 비율 적용
        Time.timeScale = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.GAME_FRAME);
        // Scaling fixedDeltaTime with timeScale keeps 50 physics steps per real second; timeScale
        // 2 gives 0.04 game seconds per step, which is 0.02 real seconds.
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        if (WorldManager.Instance.Mobpos != null)
        {
            // The background must be registered before LoadPosition, which relies on WorldManager
            // state such as the navmesh plane.
            BackGroundJob(WorldManager.Instance.Mobpos.baseScene);
            DoLoadCompleteFunc(ref loadingdonecallback, ref m_LoadingDoneState);
			LoadPosition(0);
            if (null != m_LoadDoneComplete)
            {
                m_LoadDoneComplete();
                m_LoadDoneComplete = null;
            }
        }
        else
        {
            DoLoadCompleteFunc(ref loadingdonecallback, ref m_LoadingDoneState);
			DestroyEffect();
        }
    }

    IEnumerator  WaitForLoading(LoadingDoneState state)
    {
        yield return new WaitForSeconds(0.1f);
        state();
        yield break;
    }

    /// <summary>
    /// Records only rising values, so late reports from an earlier operation cannot move the bar
    /// back.
    /// </summary>
    void SetProgress(float progress)
    {
        if (m_oldprogressValue > progress)
            return;

        m_oldprogressValue = progress;
    }
    
	/// <summary>
	/// Polls its own async load every 0.1 s and writes m_operation, the same field Update reads.
	/// </summary>
	IEnumerator LoadScene(string loadname)
    {
        m_operation = Application.LoadLevelAsync(loadname);

		while(!m_operation.isDone)
		{
			SetProgress(m_operation.progress);
            yield return new WaitForSeconds(.1f);
         }
         SetProgress(1);
         yield return new WaitForSeconds(.1f);
		yield break;
   }
	
	/// <summary>
	/// Retags the object and its direct children only; deeper descendants keep their tags.
	/// </summary>
	void ChangeTag(GameObject obj, string tag)
    {
        int count = obj.transform.childCount;
        obj.tag = tag;
        for (int i = 0; i < count; ++i) 
		{
            GameObject child = obj.transform.GetChild(i).gameObject;
            if (child) 
			{
                child.tag = tag;
            }
        }
    }

    /// <summary>
    /// A substring match against the current stage invokes the callback with null at once and
    /// returns false. For example, current "Lobby02" matches the name "Lobby/Lobby02". Otherwise it
    /// stores the callback, clears the world, loads Mobpos, keeps WorldManager disabled until
    /// LoadPosition re-enables it and queues the base scene if there is one. With an empty base
    /// scene nothing is queued and it still returns true.
    /// </summary>
    public bool LoadCharacterPosition(string name, UIEventListener.VoidDelegate callback)
    {
		
        if (m_loadStageName != string.Empty && name.Contains(m_loadStageName)) 
		{
            if (null != callback) 
			{
                callback(null);
            }

            return false;
        }

        loadingdonecallback = callback;

        if(WorldManager.Instance.BattleField == WorldManager.BattleMod.BattleMod_None)
		    OnClearResource = true;
        
		WorldManager.Instance.ClearWorld();

		WorldManager.Instance.Mobpos = MonsterPosition.Load(name);
        WorldManager.Instance.enabled = false;
        
        if(null != MouseInput.Instance.InputState)
        {
            MouseInput.Instance.InputState.PickObj = null;
        }
        
		if (!string.IsNullOrEmpty(WorldManager.Instance.Mobpos.baseScene))
		{
            LoadStage = WorldManager.Instance.Mobpos.baseScene;
        }

        DestroyEffect();
		return true;
	}

	void DestroyEffect()
	{
		if(null != m_MapEffect)
		{
			DestroyImmediate(m_MapEffect);
			m_MapEffect = null;
		}
	}

    /// <summary>
    /// Returns early when there is no Mobpos or only the None battle mode is active. The first call
    /// builds the main character from the selected character into the leader entry; later calls
    /// reset the existing leader and friendlies.
    /// </summary>
    void LoadPosition(int level)
    {
		if(WorldManager.Instance.Mobpos == null){return;}
		if(WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_None))	return;

        Monster leader = WorldManager.Instance.Mobpos.Monsters.Find(rhs => rhs.ID == 65535);

        // 우선 기본리더 위치를 설정 합니다.
        if (null == WorldManager.Instance.MainCharacter)
        {

			CharacterProperty prop = m_mainAPP.SelectChrInfo;
            leader.ID = prop.ID;
            // The ID is set first and DeepCopy then copies the selected character's data onto the
            // leader entry.
            GameUtil.DeepCopy(prop, leader);

            MouseInput input = MouseInput.Instance;

            CharacterDataInfo CDmiDe = cPacketManager.Instance.LeaderCharacterDataInfo();
            Character character = GameObjGenerator.Instance.generateCharacter(leader, CDmiDe);
            character.SecureCharacter = true;

            character.ResetEquipAttributeItem(CDmiDe.CharacterUID);

            character.RanDomSkill = false;

            character.Initilize();

            WorldManager.Instance.Friendly.Clear();
            WorldManager.Instance.AddFriendlyCharacter(character);

            Collider[] colliders = character.gameObject.GetComponentsInChildren<Collider>();
            foreach (Collider collider in colliders)
            {
                if (collider.tag == "weapon")
                {
                    // Weapon-tagged colliders are removed from the new character.
                    Destroy(collider);                
                }
            }

            //카메라 높이 보정
            WorldManager.Instance.Mobpos.cameraposition.y *= 0.72f;

            float fCamRate = 1;
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle))
            {
                fCamRate = PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.CAMERA_RATE);
            }else
            {
                fCamRate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_RATE);
            }
            input.DefaultCamPos = WorldManager.Instance.Mobpos.cameraposition;
			// DefaultCamPos keeps the height-corrected position and CamPos also applies the rate;
			// (0,7.2,-8) with rate 1.5 gives (0,10.8,-12).
			input.CamPos = WorldManager.Instance.Mobpos.cameraposition * fCamRate;
            if (null != input)
            {
				
                input.BaseCameara = GameObject.Find("Main Camera").GetComponent<Camera>();
                input.Target = character;
                input.Initilize();
            }

            WorldManager.Instance.MainCharacter = character;
			
			IngamePlay ingameplay = GameObject.Find("IngamePlay").GetComponent<IngamePlay>();
			ingameplay.Initialize();

        }
        else
        {
            // 리더 설정 해줍니다.
            Character leaderchar = WorldManager.Instance.MainCharacter;
            MouseInput.Instance.Target = leaderchar;
            leaderchar.AICombat.ClearTarget();
            leaderchar.AICombat.enabled = true;
            leaderchar.AICombat.Reset(this);
            StateMachine machine = leaderchar.Machine;
            machine.DisableCurrentGameState(StateGroupType.Character);
            machine.EnableDefaultState(StateGroupType.Character);


            //카메라 높이 보정
            WorldManager.Instance.Mobpos.cameraposition.y *= 0.72f;

            float fCamRate = 1;
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle))
            {
                fCamRate = PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.CAMERA_RATE);
            }
            else
            {
                fCamRate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_RATE);
            }
            MouseInput.Instance.CamPos = WorldManager.Instance.Mobpos.cameraposition * fCamRate;

            foreach (Character friendly in WorldManager.Instance.Friendly)
            {
                if (friendly == leaderchar) continue;

                // Friendlies whose DeadState is active are restored to full HP and MP before their
                // states and AI are reset.
                if (friendly.GetComponent<DeadState>().enabled)
                {
                    friendly.HP = friendly.MaxHP;
                    friendly.MP = friendly.MaxMP;
                }
                friendly.gameObject.transform.position = friendly.gameObject.transform.position;
                friendly.Machine.DisableCurrentGameState(StateGroupType.Character);
                friendly.Machine.EnableDefaultState(StateGroupType.Character);
                friendly.Machine.EnableDefaultState(StateGroupType.AI);
                friendly.MoveMachine.enabled = true;
                friendly.NavAgent.enabled = true;
                friendly.AICombat.ClearTarget();
                friendly.AICombat.enabled = true;
                friendly.AICombat.Reset(this);
                friendly.SetHPInfoBar(true);
            }
        }

        WorldManager.Instance.Mobpos.Monsters.Remove(leader);
        // FriendlyCharacter Position Setting End

        QuestManager.Instance.ResetQuestPlaceInfo();
        
        // Zones with an empty Rank are skipped and removed later by RemoveAll; a non-numeric Rank
        // makes int.Parse throw FormatException.
        List<Monster> questZones = WorldManager.Instance.Mobpos.Monsters.FindAll(rhs => rhs.ID == 65534);

        if (null != questZones && questZones.Count >= 1)
        {
            foreach (var zone in questZones)
            {
                if (zone.Rank == string.Empty)
                    continue;

                QuestManager.Instance.AddQuestPlace(int.Parse(zone.Rank), zone.position);
                // questZones is a separate list built by FindAll, so removing from Monsters does
                // not disturb this loop.
                WorldManager.Instance.Mobpos.Monsters.Remove(zone);
            }

            QuestManager.Instance.InstallQuestPlace();
        }

        Monster TargetPlace = WorldManager.Instance.Mobpos.Monsters.Find(rhs => rhs.ID == 65532);
        //DefenceTarget
        if (null != TargetPlace && Main.Instance.Machine.IsEnable(StateGroupType.Game, StateType.Game_questplaystate))
        {
            Vector3 outvec;
            // Casts from 100 units above the marker straight down to place the target on the
            // terrain.
            WorldManager.Instance.PickTerrain(new Ray(TargetPlace.position + Vector3.up * 100, -Vector3.up), out outvec);
            GameObject targetPlaceTrigger = new GameObject(Hive.DEFENCE_TARGET);                       
            targetPlaceTrigger.layer = LayerMask.NameToLayer("QuestLayer");
            targetPlaceTrigger.transform.position = outvec;
            SphereCollider collider = targetPlaceTrigger.AddComponent<SphereCollider>();
            collider.isTrigger = true;
            // A 0.3-radius trigger on QuestLayer whose TriggerQuest targets EnemyLayer; the model
            // is raised 2 units and rotated 270 degrees about z.
            collider.radius = 0.3f;
            TriggerQuest trigger = targetPlaceTrigger.AddComponent<TriggerQuest>();
            trigger.Targetlayer = LayerMask.NameToLayer("EnemyLayer");
            
            GameObject model = GameObjGenerator.Instance.GenerateQuestPlace(outvec);
            model.transform.position += new Vector3(0, 2f, 0f);
            model.transform.rotation = Quaternion.Euler(0, 0, 270);


            WorldManager.Instance.DEFENCE_TARGET_POSITION = outvec;
        }

		
		// Strips every marker ID so that only spawn entries remain for the loop below.
		WorldManager.Instance.Mobpos.Monsters.RemoveAll(x => x.ID == 65532 || x.ID == 65533 || x.ID == 65535 || x.ID == 65530 || x.ID == 65534);

        WorldManager.Instance.enabled = true;

        // 각 몬스터별로 처리
        CharacterProperty charProp = null;
        // Fills each remaining entry from CharacterTable by ID, saving and restoring its own Name
        // because DeepCopy would overwrite it.
        foreach (Monster monsterPos in WorldManager.Instance.Mobpos.Monsters)
        {
            charProp = Table<CharacterTable, CharacterProperty>.GetProperty(monsterPos.ID);
            if (charProp != null)
            {
                string temp = monsterPos.Name;
                GameUtil.DeepCopy(charProp, monsterPos);
                monsterPos.Name = temp;
            }
        }
    }


    /// <summary>
    /// Preloads animation effects for monster and friendly prefabs, skipping entries with no prefab
    /// or no property.
    /// </summary>
    void PreloadResources()
    {
        foreach (Monster chr in WorldManager.Instance.Mobpos.Monsters)
        {
            if (string.IsNullOrEmpty(chr.prefab)) continue;
            SeizerManager.PreLoadAnmationEffect(chr.prefab);
        }

        foreach (Character chr in WorldManager.Instance.Friendly)
        {
            if (null == chr || null == chr.Property) continue;
            if (string.IsNullOrEmpty(chr.Property.prefab)) continue;
            SeizerManager.PreLoadAnmationEffect(chr.Property.prefab);
        }
    }

	/// <summary>
	/// Index into PETBATTLE_SCENE_NAME; with one entry, Random.Range(0,1) always returns 0.
	/// </summary>
	int m_petbattlesceneNumber = 0;
	public void InitPetBattleScene()
	{
		m_petbattlesceneNumber = UnityEngine.Random.Range(0, PETBATTLE_SCENE_NAME.Length);
	}
	
	public string GetPetBattleScene()
	{
		return PETBATTLE_SCENE_NAME[m_petbattlesceneNumber];
	}
	
	[ContextMenu("TEst")]
	void Test()
	{
		
	}
}
