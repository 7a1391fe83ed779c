/*
 * Base for the game's screen states: it loads a state's UI prefab, registers it as a window with
 * WindowManager, and unloads it again. SetUIPrefabs instantiates the prefab, scales its cameras
 * toward a 1280x720 layout and binds the found GameSeqence to this state. It then starts the
 * tutorials the prefab carries. RemoveUIPrefabs undoes the load in reverse order. Tutorial steps
 * that have already played are kept in a group-to-steps dictionary, and SetTutorial filters
 * against it each time the list is rebuilt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class GameState : State
{
	#region GameMember
	private GameObject m_uiObject;
	private string m_uiprefabsName = string.Empty;
	private int m_uiIndex;
	private GameSeqence m_mySequence;
	private UIPanel m_mainuiPanel;

	/// <summary>
	/// Defaults to true; subclasses such as InGameState turn it off in Awake.
	/// </summary>
	private bool m_TransParentBack = true;
	#endregion GameMember
	protected GameState(){}
	protected string UIPrefabsName { get { return this.m_uiprefabsName; } set { this.m_uiprefabsName = value; } }
	public GameObject UIObject { get { return this.m_uiObject; } set { this.m_uiObject = value; } }
	protected int UIIndex { get { return this.m_uiIndex; } set { this.m_uiIndex = value; } }
	public GameSeqence MySequence { get { return this.m_mySequence; } set { this.m_mySequence = value; } }
	public bool TransParentBack { get { return this.m_TransParentBack; } set { this.m_TransParentBack = value; } }
	/// <summary>
	/// Read by the next SetUIPrefabs, which creates the prefab under this parent and then sets it
	/// back to null, so it has to be set again before every load.
	/// </summary>
	protected Transform TargetParent { get; set; }
	/// <summary>
	/// Loads the prefab named by UIPrefabsName once and returns the first panel component of type
	/// T, or the cached sequence when the prefab is already loaded. It also registers a Window,
	/// sets m_uiIndex and m_mySequence and wires the sequence back to this state. SetTutorial runs
	/// last, so the tutorials see a fully registered window.
	/// </summary>
	protected T SetUIPrefabs<T>()
		where T : GameSeqence
	{
		T uiSequence = null;

		// 이미 로드된 상태입니다. 더 로드하지 마세요.
		if ( this.m_uiObject != null)
		{
			// A second call does not create a second copy; it hands back the sequence bound by the
			// first call.
			return this.m_mySequence as T;
		}

		if (TargetParent == null)
			this.m_uiObject = GameObjGenerator.Instance.GenerateObjectInMain(this.m_uiprefabsName);
		else
		{
			this.m_uiObject = GameObjGenerator.Instance.GenerateObject(TargetParent.gameObject,this.m_uiprefabsName);
			// Cleared so a later load with no parent set goes to the main object again.
			TargetParent = null;
		}
		Window newWindow = new Window();
		newWindow.controll = new List<UICamera>(m_uiObject.GetComponentsInChildren<UICamera>());
		UIPanel[] panels = this.m_uiObject.GetComponentsInChildren<UIPanel>();

		if(newWindow.panel != null)
			newWindow.panel.Clear();
		else
			newWindow.panel = new List<UIPanel>();
		

		Camera[] cameraArr = this.m_uiObject.transform.GetComponentsInChildren<Camera>();

		// 각 View의 해상도를 1280*720으로 바꾼다
		foreach(Camera c in cameraArr)
		{
			// The first panel's size gives the scale and the larger ratio wins: a 1024x768 panel
			// gives xRate 1.25 and yRate 0.9375, so rate is 1.25.
			float xRate= 1280f / panels[0].width;
			float yRate = 720f / panels[0].height;
			float rate = (xRate > yRate) ? xRate : yRate;
			if ( c.orthographic == true ) 
			{
				// The orthographic size is set to the rate rounded to two decimals, not multiplied
				// by it; a rate of 1.2345 gives 1.23.
				c.orthographicSize = Mathf.Round(rate * 100) / 100;
			}
			else 
			{
				c.fieldOfView *= rate;
			}
		}
		

		foreach (UIPanel currentPanel in panels)
		{
			T currentSequence;
			currentSequence = currentPanel.gameObject.GetComponent<T>();
			if(currentSequence == null)
				continue;

			// When several panels carry T, the first one becomes the returned and cached sequence.
			if ( uiSequence == null )
			{
				uiSequence = currentSequence;
			}

			// Uses the window count taken before AddWindow, which matches the new window's slot
			// when AddWindow appends.
			currentSequence.UIIndex = WindowManager.Instance.windows.Count;

			// Overwritten on each matching panel, so the last panel with T is the one GetRateX and
			// GetRateY measure.
			m_mainuiPanel = currentPanel;

			//for SubObject
			newWindow.panel.Add(currentPanel);
		}
		
		newWindow.subwindow = new List<GameObject>();

		// The value AddWindow returns, minus one, becomes this state's window index, used later by
		// RemoveUIPrefabs, GetWindow and the focus calls.
		int index = WindowManager.Instance.AddWindow(newWindow) - 1;

		this.m_uiIndex = index;

		this.m_mySequence = uiSequence;
		this.m_mySequence.MyGameState = this;
		this.m_mySequence.MyCameraList = cameraArr;

		// Label Object
		GameUILabelManager.Instance.ImportLabelChild(this.m_uiObject);

		//______________________________________________________ 연출로 부터 온 테이블 읽어 오기
		SetTutorial();
		//______________________________________________________ 여기 위에 없으면  연출 하지마~

		return uiSequence;
	}

	/// <summary>
	/// Returns 720 divided by the main panel's height, or 1 before any panel is bound; a 360-high
	/// panel gives 2. GetRateY does the same with 1280 and the width.
	/// </summary>
	public float GetRateX()
	{
		if(m_mainuiPanel == null)
			return 1.0f;
		return 720.0f/m_mainuiPanel.height;
	}

	public float GetRateY()
	{
		if(m_mainuiPanel == null)
			return 1.0f;
		return 1280.0f/m_mainuiPanel.width;
	}


	#region Tutorial
	protected List<Tutorial> m_myTutorialList = null;
	public List<Tutorial> myTutorialList{get{return this.m_myTutorialList;}}

	protected Dictionary<int,List<int>> m_MyTutorialDic = null;
	public Dictionary<int,List<int>> MyTutorialDic{get{return this.m_MyTutorialDic;}}

	protected bool m_setTutorial = false;

	/// <summary>
	/// Collects the Tutorial components under the UI object, including inactive ones, skipping
	/// steps the server already holds and steps that have already played. It drops steps recorded
	/// in m_MyTutorialDic and starts the rest as a sequence. The tutorial panel is disabled first,
	/// even when no tutorial manager exists.
	/// </summary>
	protected virtual void SetTutorial()
	{
		// Tutorial생성이 안되있으니. 종료. 
		NewTutorialPanel.Instance.Disable();
		if(NewTutorialManager.Instance == null)
		{
			// 튜토리얼 연출을 시작 못함.
			return;
		}

		// The list is built once per loaded prefab; RemoveUIPrefabs clears both the list and the
		// flag so the next load rebuilds it.
		if(m_myTutorialList == null && m_setTutorial == false)
		{
			m_setTutorial = true;

			m_myTutorialList = new List<Tutorial>(); 
			Tutorial[] mytutorial = m_uiObject.GetComponentsInChildren<Tutorial>(true);
			foreach(Tutorial tuto in mytutorial)
			{
				if(NewTutorialManager.Instance.IsSeverCheck(tuto.m_SequnceGroup) == true)
					continue; // 이미 서버에 저장된 단계임. 연출 안합니다.

				if(NewTutorialManager.Instance.GetMyRealTimeCheck(tuto) == true)
					continue; // 이미 한번 연출된바 있따. 또 하지 않는다. important!

				m_myTutorialList.Add(tuto);
			}
		}

		// Runs even when the list was already built, so steps finished since then are filtered out
		// too.
		ReCheckRemoveTutorial(ref m_myTutorialList);

		if(m_myTutorialList != null && m_myTutorialList.Count > 0)
		{
			NewTutorialManager.Instance.SequnceTutoStart(this,m_uiObject,m_myTutorialList);
		}
	}
	/// <summary>
	/// Removes from the given list every tutorial whose group and step are recorded in
	/// m_MyTutorialDic. It does nothing when no step has been recorded yet.
	/// </summary>
	public virtual void ReCheckRemoveTutorial(ref List<Tutorial> _tutollist)
	{
		if(this.m_MyTutorialDic == null)
			return;

		foreach(int group in m_MyTutorialDic.Keys)
		{
			List<int> stepList = m_MyTutorialDic[group]; 
			foreach(int step in stepList)
			{
				List<Tutorial> RemoveList = _tutollist.FindAll( rx => rx.m_SequnceGroup == group && rx.Step == step);
				if(RemoveList == null || RemoveList.Count == 0)
					continue;

				foreach(Tutorial tuto in RemoveList)
				{
					_tutollist.Remove(tuto);
				}
			}
		}
	}

	/// <summary>
	/// With a non-empty list it always removes the matching entries, records the step and returns
	/// true. It returns false only when no tutorial list is active.
	/// </summary>
	public virtual bool CheckTutorialSequenceCondition(int group,int step)
	{
		if(this.m_myTutorialList == null || this.m_myTutorialList.Count <= 0)
			return false; // 현재 연출중인인것이 없다. 반복 해야 할것이 없다.

		bool rtBool = true;

		if(rtBool == true)
		{
			m_myTutorialList.RemoveAll( x=> x.m_SequnceGroup == group && x.Step == step);
			SetRemoveTutorialAdd(group,step);
		}


		return rtBool;
	}

	/// <summary>
	/// Records a finished step under its group, creating the dictionary or the group's list on
	/// first use. Recording the same step twice keeps two entries. RemoveUIPrefabs never clears
	/// this dictionary, so recorded steps stay filtered across UI reloads.
	/// </summary>
	public virtual void SetRemoveTutorialAdd(int group,int step)
	{
		if(this.m_MyTutorialDic == null)
		{
			List<int> rstep = new List<int>();
			rstep.Add(step);
			
			this.m_MyTutorialDic = new Dictionary<int, List<int>>(); 
			this.m_MyTutorialDic.Add(group,rstep);
		}
		else if(this.m_MyTutorialDic.ContainsKey(group) == true)
		{
			this.m_MyTutorialDic[group].Add(step);
		}else
		{
			List<int> rstep = new List<int>();
			rstep.Add(step);
			this.m_MyTutorialDic.Add(group,rstep);
		}
	}
	#endregion Tutorial

	/// <summary>
	/// Teardown mirrors the load. It detaches packet actions from each panel's sequence and clears
	/// scroll view prefabs under the first sequence camera. Then it removes the window and destroys
	/// the object, and finally resets the tutorial state. It does nothing when no prefab is loaded.
	/// </summary>
	protected void RemoveUIPrefabs()
	{
		if (null == m_uiObject)
			return;

		foreach (UIPanel i in WindowManager.Instance.windows[this.m_uiIndex].panel)
		{
			GameSeqence gs = i.gameObject.GetComponent<GameSeqence>();
			gs.RemovePacketAction();
		}

		// 미리 생성된 거 지운다
		CustomInfiniteScrollView[] arroeScrollView =  m_mySequence.MyCameraList[0].GetComponentsInChildren<CustomInfiniteScrollView>(true);
		foreach(CustomInfiniteScrollView objectScrollView in arroeScrollView)
		{
			objectScrollView.AllRemovePrefab();
		}
		

		WindowManager.Instance.RemoveWindow(m_uiIndex);

		// Unity's Destroy takes effect at the end of the frame, so unparenting first takes the
		// object out of the hierarchy at once.
		m_uiObject.transform.parent = null;
		UnityEngine.Object.Destroy(m_uiObject);
		m_uiObject = null;

		// 처리를 하던 end 하던... 그래서 list null setting
		if(m_myTutorialList != null)
		{
			m_myTutorialList = null;
		}
		m_setTutorial = false;
	}

	/// <summary>
	/// Returns null for index -1 or an index past the end. It drops null entries from the window
	/// list before checking the bounds.
	/// </summary>
	public Window GetWindow()
	{
		if (this.m_uiIndex == -1)
			return null;

		WindowManager.Instance.windows.RemoveAll(x=>null==x);
		if (WindowManager.Instance.windows.Count <= this.m_uiIndex)
			return null;

		return WindowManager.Instance.windows[this.m_uiIndex];
	}

	/// <summary>
	/// Prefers the cached sequence and falls back to the T component on the window's first panel.
	/// </summary>
	public T GetUISequence<T>()
		where T : GameSeqence
	{
		if (m_mySequence != null)
			return m_mySequence as T;

		Window window = this.GetWindow();
		if (window == null)
			return null;

		return window.panel[0].GetComponent<T>();
	}

	public virtual void MsgProc(int msg, object param) { }

	public override void DataReset()
	{
		base.DataReset();
		// A state on window 0 skips the transparent backdrop setup.
		if (this.UIIndex == 0)	// 0번은 main window
			return;

		WindowManager.SetTransparentBack(this.Statetype, this.GetUISequence<GameSeqence>().gameObject);
	}



	/// <summary>
	/// Creates the snow effect at most once, tracked through DCSceneLoader.MapEffect, and only when
	/// the SNOWENABLE table value is non-zero.
	/// </summary>
	protected void SetMapEffect()
	{
		// 눈
		if (DCSceneLoader.Instance.MapEffect != null)
			return;
		
		if (0 != GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.SNOWENABLE))
		{
			DCSceneLoader.Instance.MapEffect = GameObjGenerator.Instance.GenerateEffect("Snow", Vector3.zero, Vector3.zero);
			// Assigning a parent keeps the world position, so the local offset is saved and
			// restored to stay the same relative to the main camera.
			Vector3 backupLocalPosition = DCSceneLoader.Instance.MapEffect.transform.localPosition;
			DCSceneLoader.Instance.MapEffect.transform.parent = Camera.main.transform;
			DCSceneLoader.Instance.MapEffect.transform.localPosition = backupLocalPosition;
		}
	}	// end of SetMapEffect()

	protected void ChangeWindowFocus()
	{
		this.ChangeWindowFocus(this.Statetype, this.UIIndex);
	}

	private void ChangeWindowFocus(StateType type, int index)
	{
		WindowManager.Instance.ChangeWindowFocus(type, index);
	}

	protected void AddWindowFocus()
	{
		this.AddWindowFocus(this.Statetype, this.UIIndex);
	}

	protected void AddWindowFocus(int index)
	{
		this.AddWindowFocus(this.Statetype, index);
	}

	protected void AddWindowFocus(StateType type)
	{
		this.AddWindowFocus(type, this.UIIndex);
	}

	private void AddWindowFocus(StateType type, int index)
	{
		WindowManager.Instance.AddWindowFocus(type, index);
	}

	protected void WindowFocusOnly()
	{
		WindowManager.Instance.WindowFocusOnly(this.Statetype, this.UIIndex);
	}

	/// <summary>
	/// Resets the main camera to its mode's default FOV and zero local position and rotation. The
	/// current FOV becomes the zoom limit. The camera position is the default position scaled by
	/// the pet battle or global CAMERA_RATE; a rate of 2 turns (0,3.6,-5) into (0,7.2,-10).
	/// </summary>
	protected virtual void InitEnviroment()
	{
		Camera.main.fieldOfView = CameraManager.Instance.InitModeDefaultFov();

		float rate = 1.0f;

		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle) == true)
		{
			rate = PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.CAMERA_RATE);

		}else
		{
			rate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_RATE);
		}
		
		//카메라 기본 뷰포인트를 체스트에 설정
		Camera.main.transform.localRotation = Quaternion.identity;
		Camera.main.transform.localPosition = Vector3.zero;

		// 마우스로 올릴수 있는 FOV 설정
		MouseInput.Instance.MaxZoomFov = Camera.main.fieldOfView;

		MouseInput.Instance.CamPos = MouseInput.Instance.DefaultCamPos * rate;
		MouseInput.Instance.UpdateCam();
	}

	protected void ResetEnviroment()
	{
	}
	/// <summary>
	/// A pending TopinfoPanel callback takes priority and runs once; it is cleared after the call,
	/// so any callback set during that call is dropped too. Without one, the game returns to the
	/// previous screen.
	/// </summary>
	public virtual void ActionBackButton()
	{
		if(TopinfoPanel.Instance.callback != null)
		{
			TopinfoPanel.Instance.callback();
			TopinfoPanel.Instance.callback = null;
		}
		else
			IngamePlay.Instance.GameReturnBack();
	}

}
