/*
 * Keeps the scene's UI windows in one indexed list plus a focus stack, and shows or hides a window
 * by toggling its panels, camera objects and subwindows together. Start runs waitInitial, which
 * collects each window's first usable panel, waits until OnPreRender has hidden every window and
 * focused the default ones, and only then marks the manager active. AddWindowFocus,
 * ChangeWindowFocus and FocusChange push onto the stack, and FallBack pops the front window
 * together with any message boxes or modals beneath it, then refreshes the battle-mode dependent
 * ConditionUI objects and the shared dimming background. Every DoModal, DoSystemModal and
 * MessageBox overload ends in DoModal(ModalType) or DoSystemModal(ModalType), which share one
 * modal window and differ in the depth given to its camera. The class also runs the slow-motion
 * hit effect, the network wait timeout with its retry or restart popup, and gold and inventory
 * checks that open popups.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


using System.Security.Cryptography;
using System.Xml.Serialization;

[System.Serializable]
public class WindowManager : MonoBehaviour
{
    public Queue<string> modalMessageList = new Queue<string>();

    /// <summary>
    /// Stays false until waitInitial finishes. While it is false, ShutDown returns without doing
    /// anything.
    /// </summary>
    bool managerActivate = false;
    /// <summary>
    /// Set by OnPreRender once the default windows are focused. waitInitial polls it every frame
    /// before activating the manager.
    /// </summary>
    bool readytouse = false;

    /// <summary>
    /// A window's position in this list is its index everywhere in the class. OnMainUI treats slot
    /// 0 as the main UI, and WINDOWINDEX values are cast straight to positions.
    /// </summary>
    public List<Window> windows = new List<Window>();

    Window currentFocus = null;
    /// <summary>
    /// Focus stack, where Last is the front window. Hidden windows stay in the stack until FallBack
    /// removes them, so Count counts all stacked windows, not just visible ones.
    /// </summary>
    LinkedList<Window> windowfocus = new LinkedList<Window>();

    public LinkedList<Window> WindowFocus { get { return windowfocus; } }

    /// <summary>
    /// Slots of windows that the scene puts at fixed places in windows.
    /// </summary>
    public enum WINDOWINDEX
    {
        INVENTORY = 1,
        UI_UPGRADE = 2,
        WINDOW_UNKNOWNCHARACTORUI = 3,
    }

   


    #region ?ç○ F╥F╥EùF╥F╥F?F╥F╥EìF╥F╥E?F?F╥F╥EìF╥F╥E?F?ç○ F╥F╥EùF╥F╥F?F╥F╥EìF╥F╥E?F?F╥F╥EìF╥F╥E?F?

    /// <summary>
    /// Cache filled by Instance. The setter is public and static, so any code can replace or clear
    /// it.
    /// </summary>
    public static WindowManager m_instance = null;

    void OnDestroy()
    {
    }

    #endregion

    #region ?ç○ F╥F╥EùF╥F╥F?F╥F╥EìF╥F╥E?F?
    /// <summary>
    /// Looks up the scene object named "WindowManager" on first use. If no such object exists it
    /// returns null without caching, so the next read searches again.
    /// </summary>
    public static WindowManager Instance
    {
        get
        {
            if (null == m_instance)
            {

                GameObject win = GameObject.Find("WindowManager");
                if (win == null)
                {
                    return null;
                }
                m_instance = win.GetComponent<WindowManager>();
            }

            return m_instance;
        }
    }

    #endregion

    #region ?ç○ F╥F╥EùF╥F╥F?F╥F╥EìF╥F╥E?F?
    /// <summary>
    /// Entries are switched on or off by SetConditionUI according to the current battle mode. They
    /// run their InitFunc once each time the mode changes.
    /// </summary>
    List<ConditionUI> m_ConditionUIs = new List<ConditionUI>();

    /// <summary>
    /// Entries refreshed by SetAlwayConditionUI after every focus change, independent of the
    /// entries in m_ConditionUIs.
    /// </summary>
    public List<ConditionUI> m_AlwaysConditionUIs = new List<ConditionUI>();

    public List<ConditionUI> ConditionUIs { get { return m_ConditionUIs; } }

    #endregion

    #region ?ç○ F╥F╥EùF╥F╥F?F╥F╥EìF╥F╥E?F?
    /// <summary>
    /// Both depths are overwritten the first time ModalCamera is read. The system depth is the
    /// modal camera's scene depth plus 5, so a camera at depth 10 gives 10 for normal modals and 15
    /// for system modals.
    /// </summary>
    float m_modalDefaultDepth = 100f;
    float m_systemmodalDefaultDepth = 100f;
    Window m_modalWindow = null;
    UIModal m_modalBase = null;
    UICamera m_modaluiCamera = null;
    Camera m_modalCamera = null;

    /// <summary>
    /// The first window in the list whose isModal flag is set. It is cached once found. If none is
    /// flagged it returns null, and the search is repeated on the next read.
    /// </summary>
    public Window ModalWindow
    {
        get
        {
            if (null == m_modalWindow)
            {
                m_modalWindow = windows.Find(rhs =>
                {
                    bool modalwindow = true;
                    return rhs.isModal == modalwindow;
                });
            }

            return m_modalWindow;
        }
    }

    /// <summary>
    /// UIModal component on the parent of the modal window's UI camera. Every popup type is
    /// switched on and filled in through this one object.
    /// </summary>
    public UIModal Modalbase
    {
        get
        {
            if (null == m_modalBase)
            {
                m_modalBase = ModalUICamera.transform.parent.GetComponent<UIModal>();
            }

            return m_modalBase;
        }
    }
    /// <summary>
    /// First entry of the modal window's controll list that carries a UICamera component, cached
    /// after the first successful lookup.
    /// </summary>
    public UICamera ModalUICamera
    {
        get
        {
            if (null == m_modaluiCamera)
            {
                m_modaluiCamera = ModalWindow.controll.Find(rhs =>
                {
                    return rhs.GetComponent<UICamera>() != null;
                });
            }

            return m_modaluiCamera;
        }
    }

    /// <summary>
    /// Reading this the first time also records the camera's original depth as the normal modal
    /// depth. Because DoModal reads it before assigning a depth, that recorded value is the scene's
    /// own setting.
    /// </summary>
    public Camera ModalCamera
    {
        get
        {
            if (null == m_modalCamera)
            {
                m_modalCamera = ModalWindow.controll[0].gameObject.GetComponent<Camera>();
                m_modalDefaultDepth = m_modalCamera.depth;
                m_systemmodalDefaultDepth = m_modalDefaultDepth + 5;
            }
            return m_modalCamera;
        }
    }
    #endregion

    #region UGUI ui ?ÿF╥F╥EìF╥F╥EìF╥F╥E?F?F╥F╥EìF╥F╥EìF╥F╥EìF╥F╥E?F?

    /// <summary>
    /// Main UI Camera
    /// </summary>
    public UICamera MainUICamera
    {
        get;
        set;
    }

    public Camera CameraMainUI
    {
        get;
        set;
    }

    /// <summary>
    /// Window index most recently focused by AddWindowFocus or ChangeWindowFocus, or -1 when there
    /// is none. Calls with the same index return early. ShutDown and FallBack reset it so that the
    /// same window can be focused again.
    /// </summary>
    int lastindex = -1;

    /// <summary>
    /// Main UI Window
    /// </summary>
    public GameObject MainUIWindow
    {
        get;
        set;
    }

    public Transform MainPanel
    {
        get;
        set;
    }

    #endregion

    #region ??IntTower ?ê▒?ÿ F╥F╥E?F?

    public bool isActivate
    {
        get { return managerActivate; }
    }
    #region F╥F╥E¿?ÿF╥F╥EìF╥F╥EìF╥F╥E?F?

    /// <summary>
    /// Hides every window and empties the focus stack. It returns at once before the manager is
    /// active, so the call at the top of waitInitial finds managerActivate still false and does
    /// nothing.
    /// </summary>
    public void ShutDown()
    {
        if (!managerActivate)
        {
            return;
        }
        for (int i = 0; i < windows.Count; ++i)
        {
            ShowWindow(windows[i], false);
        }
        windowfocus.Clear();
        lastindex = -1;

    }
    #endregion

    #region F╥F╥E¿?ÿF╥F╥EìF╥F╥EìF╥F╥EìF╥ç○F╥F╥EìF╥F╥E?F?

    /// <summary>
    /// Registers a state for which SetTransparentBack(StateType, ...) leaves the background alone.
    /// The list is static, so registrations are shared by every instance and are not cleared by
    /// ShutDown. A duplicate is ignored.
    /// </summary>
    public void AddNoneUIBack(StateType index)
    {
        if (m_noneUIBack.Contains(index))
        {
            return;
        }
        m_noneUIBack.Add(index);
    }

    /// <summary>
    /// Unity calls this before the camera on this object renders. Windows flagged isdefault are
    /// pushed as focused under Game_maintitle and all others are hidden, after which readytouse
    /// releases waitInitial.
    /// </summary>
    void OnPreRender()
    {
        for (int i = 0; i < windows.Count; ++i)
        {
            if (windows[i].isdefault)
            {
                AddWindowFocus( StateType.Game_maintitle , i);
                continue;
            }
            ShowWindow(windows[i], false);
        }
        readytouse = true;
    }

    /// <summary>
    /// Shows slot 0 without touching the focus stack or lastindex.
    /// </summary>
    public void OnMainUI()
    {
        ShowWindow(windows[0], true);
    }

    /// <summary>
    /// For each window that has no panels yet, it takes the first UIPanel under its cameras,
    /// skipping panels whose name contains "ignore" and panels that carry a UITable. Once a window
    /// has a panel, its remaining cameras are skipped by the Count check. The window's sequence is
    /// taken from each camera it visits before that point.
    /// </summary>
    IEnumerator waitInitial()
    {
        ShutDown();
        for (int i = 0; i < windows.Count; ++i)
        {
			foreach (UICamera camera in windows[i].controll)
			{
				if (camera == null)
					continue;

				// Panel add
				if (windows[i].panel.Count > 0)
					continue;

				windows[i].sequence = camera.GetComponentInChildren<GameSeqence>();
				UIPanel[] panels = camera.GetComponentsInChildren<UIPanel>();
				foreach (UIPanel panel in panels)
				{
					if (panel.name.Contains("ignore"))
						continue;

					if (panel.GetComponent<UITable>() != null)
						continue;

					windows[i].panel.Add(panel);

					break;
				}
			}
        }

        // Wait for OnPreRender to hide and focus the windows before the manager reports itself
        // active.
        while (readytouse == false)
        {
            yield return null;
        }

        // Disabling this object's camera stops further OnPreRender calls. Without it, every frame
        // would hide all windows again and push the default windows back onto the focus stack.
        this.camera.enabled = false;
        managerActivate = true;

        InitNoneBackUI();
    }

    void InitNoneBackUI()
    {
        m_noneUIBack.Add(StateType.Game_characterselect);
        m_noneUIBack.Add(StateType.Game_partyui2state);
    }

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so startup is spread over frames until
    /// readytouse is set.
    /// </summary>
    IEnumerator Start()
    {
        return waitInitial();
    }


    /// <summary>
    /// Instantiates a window prefab under the in-game main UI and builds a Window from every
    /// UICamera and UIPanel in it. Setting transform.parent keeps the world transform, so the
    /// prefab's local position and scale are saved first and written back afterwards.
    /// </summary>
    public int AddWindowFocus(GameObject obj , int index)
    {        
        
        GameObject control = Instantiate( obj ) as GameObject ;
        Vector3 tPos = control.transform.localPosition;
        Vector3 tScale = control.transform.localScale;
        control.transform.parent = IngamePlay.Instance.m_MainUI.gameObject.transform;
        control.transform.localPosition = tPos;
        control.transform.localScale = tScale;
        Window win = new Window();

        UICamera[] camerlist = control.GetComponentsInChildren<UICamera>();
        win.controll = new List<UICamera>(camerlist);

        UIPanel[] cameralist = control.GetComponentsInChildren<UIPanel>();
        win.panel = new List<UIPanel>(cameralist);
        win.subwindow = new List<GameObject>();
        win.sequence = control.GetComponentInChildren<GameSeqence>();
        // WindowIndex is set to the list position the window is stored at.
        win.WindowIndex = index;
        // The new window replaces the entry at index rather than being appended, so index must
        // already be in range and the returned value is index.
        windows[index] = win;

        return index;
    }

    /// <summary>
    /// Static and shared. Filled by InitNoneBackUI and AddNoneUIBack.
    /// </summary>
    static List<StateType> m_noneUIBack = new List<StateType>();

    /// <summary>
    /// If the index is the last one focused, or its window is already in front, only the background
    /// is refreshed. Otherwise stacked windows are hidden from the top down until the first one
    /// that is neither a message box nor a modal has been hidden. For example, stack [A, B(modal),
    /// C(message box)] hides C, B and A, in that order. All three stay in the stack. The target
    /// window must have at least one panel, because panel[0] is read.
    /// </summary>
    public void AddWindowFocus(StateType stateType, int index)
    {
        if (lastindex == index || (windowfocus.Last != null && windowfocus.Last.Value == windows[index]))
        {
            SetTransparentBack(stateType, windows[index].panel[0].gameObject);
            return;
        }
        lastindex = index;
        if (windowfocus.Last != null)
        {
            LinkedListNode<Window> node = windowfocus.Last;
            bool exit = true;
            do
            {
                if (node == null)
                    break;

                if (node.Value.isMessageBox == false && node.Value.isModal == false)
                    exit = false;

                ShowWindow(node.Value, false);

                node = node.Previous;
            }
            while (exit);
        }

		// The index is written back into the window here, so a window that
		// was stamped with a different index carries its real list
		// position once it is focused.
		windows[index].WindowIndex = index;
        windowfocus.AddLast(windows[index]);
        ShowWindow(windows[index], true);

        foreach (var _val in windows[index].panel)
        {
            _val.SendMessage("OnActivateWindow", SendMessageOptions.DontRequireReceiver);
        }

        SetTransparentBack(stateType, windows[index].panel[0].gameObject);

        SetAlwayConditionUI(true);
    }

    /// <summary>
    /// Pushes and shows the window on top of the current front without hiding anything beneath it,
    /// so both stay visible. Unlike AddWindowFocus it does not update lastindex.
    /// </summary>
    public void WindowFocusOnly( StateType stateType , int index )
	{
		if (lastindex == index || (windowfocus.Last != null && windowfocus.Last.Value == windows[index]))
		{
			SetTransparentBack( stateType , windows[index].panel[ 0 ].gameObject );
			return;
		}

		windows[index].WindowIndex = index;
		windowfocus.AddLast(windows[index]);
		
		ShowWindow(windows[index], true);

		foreach (var _val in windows[index].panel)
		{
			_val.SendMessage("OnActivateWindow", SendMessageOptions.DontRequireReceiver);
		}

		SetTransparentBack(stateType, windows[index].panel[0].gameObject);

		SetAlwayConditionUI(true);
	}



	/// <summary>
	/// Removes the window from the list by reference, so every later window moves down one position
	/// and its index changes. WindowIndex values already stamped are not updated.
	/// </summary>
	public void RemoveWindow(int index )
	{
		Window win = windows[ index ];

		windows.Remove( win );
	}


    /// <summary>
    /// Walks a copy of the focus stack from the front, skipping windows whose controll list is
    /// null, so the real stack is never changed. Returns null when no window qualifies.
    /// </summary>
    public Window GetActiveWindow()
    {
        LinkedList <Window> tWindowFocus = new LinkedList<Window>( windowfocus );

        while (tWindowFocus.Count > 0)
        {
            if (tWindowFocus.Last.Value.controll != null)
            {
                return tWindowFocus.Last.Value;
            }

            tWindowFocus.RemoveLast();
        }

        return null;
    }

    /// <summary>
    /// Unlike AddWindowFocus, a non-modal front window is not hidden. Only its UICamera components
    /// are disabled, so it stays on screen but stops taking input. A modal front window is hidden
    /// completely. The new window is pushed even if it is already somewhere in the stack.
    /// </summary>
    public void ChangeWindowFocus(StateType stateType, int index)
    {
        if (lastindex == index)
        {
            return;
        }
        lastindex = index;
        if (windowfocus.Last != null)
        {
            if (windowfocus.Last.Value.isModal)
            {
                ShowWindow(windowfocus.Last.Value, false);
            }
            else
            {
                foreach (var cc in windowfocus.Last.Value.controll)
                {
                    if (cc == null)
                        continue;

                    cc.enabled = false;
                }
            }
        }
        windowfocus.AddLast(windows[index]);
        ShowWindow(windows[index], true);

        foreach (var panel in windows[index].panel)
        {
            panel.SendMessage("OnActivateWindow", SendMessageOptions.DontRequireReceiver);
        }

        SetTransparentBack(stateType, windows[index].panel[0].gameObject);

        SetAlwayConditionUI(true);
    }

    /// <summary>
    /// Same push as the overload above, but without refreshing the background or the always-on
    /// ConditionUI objects.
    /// </summary>
    public void ChangeWindowFocus(int index)
    {
        if (lastindex == index)
        {
            return;
        }
        lastindex = index;
        if (windowfocus.Last != null)
        {
            if (windowfocus.Last.Value.isModal)
            {
                ShowWindow(windowfocus.Last.Value, false);
            }
            else
            {
                foreach (var cc in windowfocus.Last.Value.controll)
                {
                    if (cc == null)
                        continue;

                    cc.enabled = false;
                }
            }
        }
        windowfocus.AddLast(windows[index]);
        ShowWindow(windows[index], true);

        foreach (var panel in windows[index].panel)
        {
            panel.SendMessage("OnActivateWindow", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Used to bring up the modal window. The current front window only loses input. A modal is
    /// pushed only when the stack is empty or its top is not a modal. For example, [A] becomes [A,
    /// M] on the first DoModal, and a second DoModal leaves [A, M] and shows M again with new
    /// content.
    /// </summary>
    public void FocusChange(Window win)
    {
        //current window inactivate
        if (windowfocus.Last != null)
        {
            foreach (var cc in windowfocus.Last.Value.controll)
            {
                if (cc == null)
                    continue;

                cc.enabled = false;
            }
        }


        // 1차적으로 윈도우를 활성화 한다.
        ShowWindow(win, true);


        if (win.isModal)
        {
            if (windowfocus.Count == 0 || (windowfocus.Last != null && windowfocus.Last.Value.isModal == false))
            {
                windowfocus.AddLast(win);
            }
        }
        else
        {
            windowfocus.AddLast(win);
        }

        // Passing false keeps the always-on objects at their current active state and only
        // recomputes whether their UI cameras take input.
        if (win.isModal || win.isMessageBox)
        {
            SetAlwayConditionUI(false);
        }
    }

    /// <summary>
    /// Panels and controll entries that are null are skipped. Subwindow entries are used without a
    /// check. Each camera's GameObject is switched as well as the component, so a hidden window's
    /// whole camera branch is inactive.
    /// </summary>
    void ShowWindow(Window win, bool isenable)
    {
        foreach (UIPanel panel in win.panel)
        {
            if (panel == null) { continue; }

            panel.enabled = isenable;
        }
        foreach (UICamera cc in win.controll)
        {
            if (cc == null)
                continue;
            
            cc.gameObject.SetActive( isenable );
            cc.enabled = isenable;
        }

        foreach (GameObject sub in win.subwindow)
        {
            sub.SetActive(isenable);
        }

    }

    /// <summary>
    /// When true, FallBack only pops the stack and leaves every window's visibility as it is.
    /// </summary>
    public bool RemoveFocusOnly
    {
        get;
        set;
    }

    /// <summary>
    /// Sends OnDeactivateWindow, hides the front window and pops it together with any message boxes
    /// or modals directly beneath. For example, [A, B, M(modal), C] with C in front hides C, pops C
    /// and M, and shows B. Without RemoveFocusOnly the stack must not be empty, because Last.Value
    /// is read at once.
    /// </summary>
    public void FallBack()
    {
        if (RemoveFocusOnly)
        {
            do
            {

                windowfocus.RemoveLast();
            } while (windowfocus.Count > 0 && (windowfocus.Last.Value.isMessageBox || windowfocus.Last.Value.isModal));

            return;
        }
        lastindex = -1;
		foreach (var _val in windowfocus.Last.Value.panel)
		{
			_val.SendMessage("OnDeactivateWindow", SendMessageOptions.DontRequireReceiver);
		}
        ShowWindow(windowfocus.Last.Value, false);
        //current window inactivate
        do
        {

            windowfocus.RemoveLast();
        } while (windowfocus.Count > 0 && (windowfocus.Last.Value.isMessageBox || windowfocus.Last.Value.isModal));

        if (windowfocus.Count > 0)
        {
            ShowWindow(windowfocus.Last.Value, true);

            // Re-showing a window does not re-activate child panel objects, so each child panel's
            // GameObject is made active only if that panel component is enabled.
            foreach (UIPanel p in windowfocus.Last.Value.panel)
            {
                UIPanel[] pls = p.GetComponentsInChildren<UIPanel>();
                foreach (UIPanel pp in pls)
                {
                    pp.gameObject.SetActive(pp.enabled);
                }
            }
			UIPanel cur = windowfocus.Last.Value.panel[0];
			if (cur != null)
			{
				cur.SendMessage("ResetSubWindow", SendMessageOptions.DontRequireReceiver);
			}
        }

        // In BattleMod_None, the ConditionUI objects are refreshed once two or fewer windows
        // remain. In other modes this happens only at one or none. For example, popping from three
        // windows to two refreshes them in BattleMod_None but not in other modes.
        bool reload = false;

        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None))
        {
            if (2 >= windowfocus.Count)
            {
                reload = true;
            }
        }
        else if (1 >= windowfocus.Count)
        {
            reload = true;
        }

        if (reload)
        {
            SetConditionUI();
        }

		ResetTransparentBack();

        SetAlwayConditionUI(true);


    }

    /// <summary>
    /// Each entry counts as enabled when any of its modes satisfies IsBattleField. With isenable
    /// true it is activated or deactivated to match, and enabled entries get ResetSubWindow. Its UI
    /// cameras take input only when a GameSeqence child exists and CheckUICamear returns true.
    /// Afterwards, the front window's first panel is told AfterAlwayConditionUI.
    /// </summary>
    public void SetAlwayConditionUI(bool isenable)
    {
        foreach (ConditionUI condition in m_AlwaysConditionUIs)
        {
            bool isconditionenable = false;

            foreach (WorldManager.BattleMod mod in condition.m_Mod)
            {
                if (WorldManager.Instance.IsBattleField(mod))
                {
                    isconditionenable = true;
                    break;
                }
            }

            if (isenable)
            {

                condition.m_GameObject.SetActive(isconditionenable);

                if (isconditionenable)
                {
                    GameSeqence seq = condition.m_GameObject.GetComponentInChildren<GameSeqence>();

                    if (seq != null)
                        seq.SendMessage("ResetSubWindow", SendMessageOptions.DontRequireReceiver);
                }
            }

            GameSeqence gameseq = condition.m_GameObject.GetComponentInChildren<GameSeqence>();

            foreach (var camera in condition.m_UICamera)
            {
                if (gameseq == null)
                {
                    camera.enabled = false;
                }
                else
                {
                    camera.enabled = gameseq.CheckUICamear();
                }

            }
        }

        if (windowfocus.Count > 0)
        {
            Window curwin = windowfocus.Last.Value;
            if (null != curwin)
            {
                if (curwin.panel.Count > 0)
                {
                    curwin.panel[0].SendMessage("AfterAlwayConditionUI", SendMessageOptions.DontRequireReceiver);
                }
            }

        }
    }

    /// <summary>
    /// Broadcasts the message to every panel of each window whose first camera object is active in
    /// the hierarchy. Windows without cameras are skipped, and receivers are optional.
    /// </summary>
    public void SequenceCall(string CallBack, object param)
    {
        foreach (Window win in windows)
        {
            if (win.controll.Count == 0)
                continue;

            if (win.controll[0].gameObject.activeInHierarchy == false)
                continue;

            foreach (var _val in win.panel)
            {
                _val.SendMessage(CallBack, param, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public void SetConditionUI()
    {
        SetConditionUI(false);
    }

    /// <summary>
    /// Returns the transform of the first entry with a mode for which IsOnlyBattleField holds, or
    /// null when no entry matches.
    /// </summary>
    public Transform GetConditionUI()
    {
        foreach (ConditionUI condition in m_ConditionUIs)
        {



            foreach (WorldManager.BattleMod mod in condition.m_Mod)
            {
                if (WorldManager.Instance.IsOnlyBattleField(mod))
                {
                    return condition.m_GameObject.transform;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Quest mode is matched with IsOnlyBattleField and every other mode with IsBattleField.
    /// InitFunc runs only when the battle field differs from the entry's OldMod, so repeated calls
    /// in the same mode do not initialise again. With reload true, ReloadFunc runs for enabled
    /// entries instead, and only for entries that also have an InitFunc.
    /// </summary>
    public void SetConditionUI(bool reload)
    {
        foreach (ConditionUI condition in m_ConditionUIs)
        {
            bool isconditionenable = false;

            foreach (WorldManager.BattleMod mod in condition.m_Mod)
            {
                if (mod == WorldManager.BattleMod.BattleMod_Quest)
                {

                    if (WorldManager.Instance.IsOnlyBattleField(mod))
                    {
                        isconditionenable = true;
                        break;
                    }
                }
                else
                {
                    if (WorldManager.Instance.IsBattleField(mod))
                    {
                        isconditionenable = true;
                        break;
                    }
                }
            }

            condition.m_GameObject.SetActive(isconditionenable);

            condition.SetChildObject(isconditionenable);

            if (condition.InitFunc != null)
            {
                if (reload == false)
                {
                    if (condition.OldMod != WorldManager.Instance.BattleField)
                    {
                        condition.OldMod = WorldManager.Instance.BattleField;

                        condition.InitFunc(isconditionenable);
                    }
                }
                else
                {
                    if (reload)
                    {
                        if (isconditionenable)
                        {
                            condition.ReloadFunc();
                        }
                    }
                }
            }
        }


        // Main panel buttons and buffs are refreshed only in BattleMod_None and only when at least
        // one ConditionUI is registered.
        if ( m_ConditionUIs.Count > 0 && WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_None) )
        {
            UIMainPanel.Instance.SetMenuButtons();

            UIMainPanel.Instance.SetEventBuff();

            UIMainPanel.Instance.SetGuildBuff();

            UIMainPanel.Instance.CheckSeizerObject();
        }
    }
    #endregion
    #endregion

    #region Modal?ánF╥F╥EìF═?



    /// <summary>
    /// Opens the popup and sets its callbacks before checking the icon, so the popup is shown even
    /// when the item popup is missing or the icon's Itemindex is 0. In those cases no icon is
    /// assigned.
    /// </summary>
    public void DoModal(ModalType index , UIInvenIcon icon , Callback callbackok, Callback callbackcancel)
    {
        UIModal popupmodal = DoModal(index);

        popupmodal.callbackOnOk = callbackok;
        popupmodal.callbackOnCancel = callbackcancel;


		itemPopup modalItem = popupmodal.GetModalList<itemPopup>(index);


        if (modalItem == null)
        {
            return;
        }

        if (icon.Itemindex == 0)
        {
            return;
        }

        modalItem.Iconslot = icon;

    }
















    /// <summary>
    /// Focuses the shared modal window, switches on the requested content and puts the camera back
    /// at the normal depth. This also lowers a camera left raised by an earlier system modal.
    /// </summary>
    public UIModal DoModal(ModalType index)
    {
        FocusChange(ModalWindow);
        Modalbase.SetActiveRecursively(index);
        ModalCamera.depth = m_modalDefaultDepth;
        return Modalbase;
    }

    /// <summary>
    /// Raises the modal camera 5 above the normal depth so it renders over normal modals. It also
    /// turns off the tutorial UI camera whenever a tutorial manager exists.
    /// </summary>
    public UIModal DoSystemModal(ModalType index)
    {
        FocusChange(ModalWindow);
        Modalbase.SetActiveRecursively(index);

        SetSystemModal();

        if (null != NewTutorialManager.Instance)
        {
            NewTutorialManager.Instance.SetTutorialUICamera(false);
        }

        return Modalbase;
    }

    public void SetSystemModal()
    {
        ModalCamera.depth = m_systemmodalDefaultDepth;
    }

    public GameObject GetModal(ModalType index)
    {
        return Modalbase.GetModal(index);
    }
    #endregion


    /// <summary>
    /// Uses fixed OK and CANCEL labels and does not touch the callbacks.
    /// </summary>
    public void DoModal(string text)
    {
        DoModal(text, "OK", "CANCEL");
    }
    /// <summary>
    /// Returns the popup so callers can change it further after text, button labels and all three
    /// callbacks are set.
    /// </summary>
    public UIModal DoModal(ModalType type , string text, Callback callbackok = null, Callback callbackcancel = null, Callback onESCCallback_ = null)
    {
        UIModal popupmodal = DoModal(type);        
        popupmodal.SetModalText(type , text, "OK", "CANCEL");
        popupmodal.callbackOnOk = callbackok;
        popupmodal.callbackOnCancel = callbackcancel;
        popupmodal.CallBackFunc = onESCCallback_;
        return popupmodal;
    }

    public void DoModal(ModalType type, string text, Callback callbackok, string oktext, Callback callbackcancel, string canceltext, Callback onESCCallback_ = null)
    {
        UIModal popupmodal = DoModal(type);
        popupmodal.SetModalText(type, text, oktext, canceltext);
        popupmodal.callbackOnOk = callbackok;
        popupmodal.callbackOnCancel = callbackcancel;
        popupmodal.CallBackFunc = onESCCallback_;
    }

    // message box call
    public void DoModal(ModalType type_, string descText_, ModalParameter paramButton01_, ModalParameter paramButton02_, Callback onESCCallback_ = null)
    {
        // Each ModalParameter names a button by key and its new label. Button one's callback
        // becomes OK and button two's becomes Cancel.
        UIModal popupmodal = DoModal(type_);
        popupmodal.SetModalText(type_, descText_, paramButton01_.strButtonKey, paramButton01_.strButtonNewText, paramButton02_.strButtonKey, paramButton02_.strButtonNewText);
        popupmodal.callbackOnOk = paramButton01_.onCallback;
        popupmodal.callbackOnCancel = paramButton02_.onCallback;
        popupmodal.CallBackFunc = onESCCallback_;
    }

    /// <summary>
    /// Describes one popup button: the key of the button to relabel, the text to put on it and the
    /// callback it runs.
    /// </summary>
    public struct ModalParameter
    {
        public string strButtonKey;
        public string strButtonNewText;
        public Callback onCallback;

        public ModalParameter(string strButtonKey_, string strButtonNewText_, Callback onCallback_ = null)
        {
            strButtonKey = strButtonKey_;
            strButtonNewText = strButtonNewText_;
            onCallback = onCallback_;
        }
    }
    public void DoSystemModal(ModalType type_, string descText_, ModalParameter paramButton01_, ModalParameter paramButton02_, Callback onESCCallback_ = null)
    {
        UIModal popupmodal = DoSystemModal(type_);
        popupmodal.SetModalText(type_, descText_, paramButton01_.strButtonKey, paramButton01_.strButtonNewText, paramButton02_.strButtonKey, paramButton02_.strButtonNewText);
        popupmodal.callbackOnOk = paramButton01_.onCallback;
        popupmodal.callbackOnCancel = paramButton02_.onCallback;
        popupmodal.CallBackFunc = onESCCallback_;
    }
    public void DoModal(string text, Callback callbackok, Callback callbackcancel)
    {
        DoModal(text, "OK", callbackok, "CANCEL", callbackcancel);
    }
    /// <summary>
    /// Yes/no system popup using ModalType_NewOKNO, with the default button labels kept by
    /// SetModalText(type, text).
    /// </summary>
    public void DoSystemModal(string text, Callback callbackok, Callback callbackcancel, Callback onESCCallback_ = null)
    {
        ModalType index_ = ModalType.ModalType_NewOKNO;
        UIModal popupmodal = DoSystemModal(index_);
        popupmodal.SetModalText(index_, text);
        popupmodal.callbackOnOk = callbackok;
        popupmodal.callbackOnCancel = callbackcancel;
        popupmodal.CallBackFunc = onESCCallback_;

    }

    /// <summary>
    /// Single-button system popup. The cancel callback is cleared so an earlier one cannot run.
    /// </summary>
    public void DoSystemModal(string text, Callback callbackok)
    {
        ModalType index_ = ModalType.ModalType_NewOK;
        UIModal popupmodal = DoSystemModal(index_);
        popupmodal.SetModalText(index_, text);
        popupmodal.callbackOnOk = callbackok;
        popupmodal.callbackOnCancel = null;
    }



    /// <summary>
    /// Labels both buttons and sets all three callbacks, returning nothing.
    /// </summary>
    public void DoModal(string text, string oktext, Callback callbackok, string canceltext, Callback callbackcancel, Callback onESCCallback_ = null)
    {
        UIModal popupmodal = DoModal(text, oktext, canceltext);
        popupmodal.callbackOnOk = callbackok;
        popupmodal.callbackOnCancel = callbackcancel;
        popupmodal.CallBackFunc = onESCCallback_;
    }

    /// <summary>
    /// Shows the text stored under the property key with an empty button label. callbackOk is
    /// passed through the overload below, which stores it as the cancel callback.
    /// </summary>
    public void MessageBox(string strProperty, Callback callbackOk, Callback callbackCancel)
    {
        string strText = Table<InGameMessageTable, GameMessage>.GetProperty(strProperty).text;
        DoModal(strText, string.Empty, callbackOk);


    }

    /// <summary>
    /// Inserts nArg1 into the {0} slot of the looked-up text, so a text "Need {0}" with 5 becomes
    /// "Need 5".
    /// </summary>
    public void MessageBox(string strProperty, Callback callbackOk, Callback callbackCancel, int nArg1)
    {
        string strText = Table<InGameMessageTable, GameMessage>.GetProperty(strProperty).text;
        strText = string.Format(strText, nArg1);
        DoModal(strText, " ", callbackOk);


    }

    /// <summary>
    /// Falls back to ModalType_OK when the modal base holds no entry at the LoginModalOKCancel
    /// position. The given callback is stored in callbackOnCancel, and callbackOnOk is left as it
    /// was.
    /// </summary>
    public UIModal DoModal(string text, string oktextA, Callback callbackok = null)
    {
        ModalType index = ModalType.ModalType_LoginModalOKCancel;

        if (Modalbase.GetModalListCount() <= (int)index)
        {
            index = ModalType.ModalType_OK;
        }

        UIModal popupmodal = DoModal(index);
        popupmodal.SetModalText(index, text, oktextA, string.Empty);

        popupmodal.callbackOnCancel = callbackok;
        return popupmodal;
    }
    /// <summary>
    /// Opens a yes/no popup with the given labels and leaves the callbacks untouched. The public
    /// overloads that use it assign callbacks afterwards.
    /// </summary>
    UIModal DoModal(string text, string ok, string cancel)
    {
        ModalType index = ModalType.ModalType_NewOKNO;

        UIModal popupmodal = DoModal(index);
        popupmodal.SetModalText(index, text, ok, cancel);

        return popupmodal;
    }
    public UIModal DoModal(string text, string ok, string cancel, Callback callOK, Callback callCancel, Callback onESCCallback_ = null)
    {
        UIModal popupmodal = DoModal(text, ok, cancel);
        popupmodal.callbackOnOk = callOK;
        popupmodal.callbackOnCancel = callCancel;
        popupmodal.CallBackFunc = onESCCallback_;

        return popupmodal;
    }
    /// <summary>
    /// Both callbacks are cleared, so a button press runs no callback from an earlier popup.
    /// </summary>
    public UIModal MessageBox(string text, string ok)
    {
        ModalType index = ModalType.ModalType_NewOK;

        UIModal popupmodal = DoModal(index);
        popupmodal.SetModalText(index, text, ok, string.Empty);
        popupmodal.callbackOnOk = null;
        popupmodal.callbackOnCancel = null;


        return popupmodal;
    }

    /// <summary>
    /// Same as MessageBox(text, ok), but at system modal depth.
    /// </summary>
    public UIModal SystemMessageBox(string text, string ok)
    {
        ModalType index = ModalType.ModalType_NewOK;

        UIModal popupmodal = DoSystemModal(index);
        popupmodal.SetModalText(index, text, ok, string.Empty);
        popupmodal.callbackOnOk = null;
        popupmodal.callbackOnCancel = null;


        return popupmodal;
    }

    /// <summary>
    /// Both button labels are passed empty, and ESC gets its own callback.
    /// </summary>
    public void SystemMessageBox(ModalType type , string text, Callback okcallback, Callback cancelback = null, Callback escCall = null)
    {
        UIModal popupmodal = DoSystemModal(type);
        popupmodal.SetModalText(type, text, string.Empty, string.Empty);
        popupmodal.callbackOnOk = okcallback;
        popupmodal.callbackOnCancel = cancelback;
        popupmodal.CallBackFunc = escCall;
    }

    public void MessageBox(string text)
    {
        MessageBox(text, string.Empty);
    }
    public void SystemMessageBox(string text)
    {
        SystemMessageBox(text, string.Empty);
    }
    /// <summary>
    /// The same callback runs whichever button is pressed.
    /// </summary>
    public void MessageBox(string text, Callback callback)
    {
        UIModal modal = MessageBox(text, string.Empty);
        modal.callbackOnOk = callback;
        modal.callbackOnCancel = callback;
    }
    /// <summary>
    /// Note the parameter order, where the button label comes before the text.
    /// </summary>
    public void MessageBox(ModalType type, string ok, string text, Callback callback)
    {
        UIModal modal = DoModal(type);
        modal.SetModalText(type , text , ok, string.Empty);
        modal.callbackOnOk = callback;
    }
    public void MessageBox(ModalType type, string text, Callback callback = null)
    {
        UIModal modal = DoModal(type);
        modal.SetModalText(type, text, string.Empty, string.Empty);
        modal.callbackOnOk = callback;
    }
    public void MessageBox(ModalType type, string text, Callback okcallback, Callback cancelback)
    {
        UIModal modal = DoModal(type);
        modal.SetModalText(type, text, string.Empty, string.Empty);
        modal.callbackOnOk = okcallback;
        modal.callbackOnCancel = cancelback;
    }

    /// <summary>
    /// First camera of the window. The window must have at least one entry in controll.
    /// </summary>
    public UICamera getCotroll(int index)
    {
        return windows[index].controll[0];
    }


    public void Login()
    {
        DoModal(ModalType.ModalType_Login);
    }

    /// <summary>
    /// Returns the popup so the caller can read or fill the nickname fields.
    /// </summary>
    public UIModal NickNameMake()
    {
        return DoModal(ModalType.ModalType_NickName);
    }

	public void KaKaoLogin()
	{
		DoModal( ModalType.ModalType_KakaoLogin );
	}



    /// <summary>
    /// The table of the window in front, or null.
    /// </summary>
    public UITable getTable()
    {
        // IndexOf returns -1 when no window is active, and that case returns null instead of
        // indexing the list.
        int index = windows.IndexOf(GetActiveWindow());
        return index < 0 ? null : getTable(index);
    }

    /// <summary>
    /// Searches the window's cameras in list order and returns the first UITable found below any of
    /// them.
    /// </summary>
    public UITable getTable(int index)
    {
        UITable table = null;

        foreach (UICamera camera in windows[index].controll)
        {

            table = camera.GetComponentInChildren<UITable>();

            if (null != table)
            {
                return table;
            }


        }

        return null;
    }

	/// <summary>
	/// Searches the window's cameras in list order and returns the first UIDraggableCamera below
	/// any of them, or null.
	/// </summary>
	public UIDraggableCamera getDragCamera(int index)
	{
		UIDraggableCamera dragcamera = null;

		foreach (UICamera camera in windows[index].controll)
		{

			dragcamera = camera.GetComponentInChildren<UIDraggableCamera>();

			if (null != dragcamera)
			{
				return dragcamera;
			}
		}

		
		return null;
	}

    /// <summary>
    /// The enum value is the list position, so INVENTORY reads windows[1].
    /// </summary>
    public GameSeqence getSequence(WINDOWINDEX index)
    {

        return windows[(int)index].sequence;
    }
    public GameObject getWindow(int index)
    {
        return windows[index].controll[0].gameObject;
    }
    public UICamera getWindowControll(int index)
    {
        return windows[index].controll[0];
    }

    public UIPanel getWindowPanel(int index)
    {
        return windows[index].panel[0];
    }

    public UIPanel getWindowPanel(int index, int panelindex)
    {
        return windows[index].panel[panelindex];
    }

    /// <summary>
    /// Appends the first UIPanel found in obj and every UICamera in it to the window. The lists are
    /// changed in place, so writing them back stores the same objects.
    /// </summary>
    public void AddWindowPanel(int index, GameObject obj)
    {
        List<UIPanel> paneltable = windows[index].panel;

        UIPanel panel = obj.GetComponentInChildren<UIPanel>();
        paneltable.Add(panel);
        windows[index].panel = paneltable;

        List<UICamera> cameratable = windows[index].controll;
        UICamera[] cameralist = obj.GetComponentsInChildren<UICamera>();
        foreach (UICamera camera in cameralist)
        {
            cameratable.Add(camera);
        }
        windows[index].controll = cameratable;
    }

    /// <summary>
    /// Destroys the GameObject of every T below each of the window's cameras. Unity performs
    /// Destroy at the end of the frame, so the objects are still found until then.
    /// </summary>
    public void RemoveChild<T>(int index) where T : MonoBehaviour
    {
        foreach (UICamera cam in windows[index].controll)
        {
            T[] uipanel = cam.GetComponentsInChildren<T>();

            foreach (T ui in uipanel)
            {
                Destroy(ui.gameObject);
            }
        }
    }

    /// <summary>
    /// Turns input back on for every UICamera below the front window's panels. Does nothing when
    /// the stack is empty.
    /// </summary>
    public void EnableFocusInChildren()
    {
        if (windowfocus.Count == 0)
            return;

        foreach (UIPanel panel in windowfocus.Last.Value.panel)
        {
            UICamera[] cc = panel.GetComponentsInChildren<UICamera>();
            foreach (UICamera c in cc)
            {
                c.enabled = true;
            }
        }
    }

    public void DisableFocusInChildren()
    {
        //DO NOT CHANGE
        if (windowfocus.Count == 0)
            return;

        foreach (UIPanel panel in windowfocus.Last.Value.panel)
        {
            UICamera[] cc = panel.GetComponentsInChildren<UICamera>();
            foreach (UICamera c in cc)
            {
                c.enabled = false;
            }
        }
    }

    #region Frame Damage
    /// <summary>
    /// Deadline in real time for the slow-motion effect, or 0 when no effect is running.
    /// </summary>
    float m_framedamageeffectTime = 0.0f;

    public bool IsFraemEffectPlay { get { if (m_framedamageeffectTime == 0.0f) { return false; } return true; } }

    /// <summary>
    /// A default slowdown of 0.1 means game time runs at one tenth speed.
    /// </summary>
    public void FrameDamageEffect(float playtime)
    {
        FrameDamageEffect(playtime, 0.1f);
    }

    public delegate void EVENTCALL();
    EVENTCALL m_EventCall = null;
    public void FrameDamageEffect(float playtime, EVENTCALL callevent)
    {
        FrameDamageEffect(playtime, 0.1f, callevent);
    }

    /// <summary>
    /// The callback is stored before the start check. If an effect is already running, it replaces
    /// the pending callback without changing the timing.
    /// </summary>
    public void FrameDamageEffect(float playtime, float slowtime, EVENTCALL callevent)
    {
        m_EventCall = callevent;
        FrameDamageEffect(playtime, slowtime);
    }

    /// <summary>
    /// Ignores a zero duration or scale and any call while an effect runs. For playtime 0.5 and
    /// slowtime 0.1, time runs at 0.1, fixedDeltaTime becomes 0.002, and the effect ends 0.5 real
    /// seconds later because realtimeSinceStartup ignores timeScale.
    /// </summary>
    public void FrameDamageEffect(float playtime, float slowtime)
    {
        if (playtime == 0.0f || slowtime == 0.0f)
        {
            return;
        }

        if (m_framedamageeffectTime != 0.0f)
        {
            return;
        }

        m_framedamageeffectTime = Time.realtimeSinceStartup + playtime;

        IngamePlay.Instance.CanGoBackMenu = false;

        Time.timeScale = slowtime;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        StartCoroutine("TargetFrameRate");
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so at scale 0.1 each wait of 0.01 takes about 0.1 real
    /// seconds. Afterwards the table's frame scale is restored, physics steps are scaled the same
    /// way, the back menu is re-enabled unless the fight was stopped, and the callback runs once.
    /// </summary>
    IEnumerator TargetFrameRate()
    {
        while (m_framedamageeffectTime >= Time.realtimeSinceStartup)
        {
            yield return new WaitForSeconds(0.01f);
        }

        m_framedamageeffectTime = 0.0f;

        Time.timeScale = GrobalVariableTable.GetCurrentGameFrame();
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        if (WorldManager.Instance.StopFight == false)
            IngamePlay.Instance.CanGoBackMenu = true;


        if (m_EventCall != null)
        {
            m_EventCall();
            m_EventCall = null;
        }

        yield break;
    }
    #endregion

    /// <summary>
    /// Enables or disables every camera of the window without a null check.
    /// </summary>
    public void SetUICameraEnable(int index, bool enable)
    {
        foreach (UICamera cam in windows[index].controll)
        {
            cam.enabled = enable;
        }
    }



    #region ?▓Γ?ÿF╥F╥EìF╥F╥EìF╥F╥EìF╥F╥EìF╥F╥E▐F╥F╥EìF╥F╥E╣?
    /// <summary>
    /// Shared, lazily created background objects. Being static, they are reused by every instance
    /// until destroyed.
    /// </summary>
    static GameObject m_objTransparentBack = null;
    static GameObject m_LoadingBack = null;
    static GameObject m_modalTransparentBack = null;
    static string s_prefabPath = "resources/UI/TransparentBack";
    static string s_LoadingprefabPath = "resources/UI/LoadingTimerPanel";

    /// <summary>
    /// Records whether the game background was visible before a modal background took over, so
    /// ResetTransparentBack can restore it.
    /// </summary>
    static bool m_gameBack = false;

    /// <summary>
    /// Created from the prefab on first read. The sprite depth of -100 draws it behind the window
    /// it is attached to.
    /// </summary>
    static public GameObject ObjTransparentBack
    {
        get
        {
            if (m_objTransparentBack == null)
            {
                GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>(s_prefabPath);
                m_objTransparentBack = GameObject.Instantiate(prefab) as GameObject;
                UISprite sprite = m_objTransparentBack.GetComponent<UISprite>() as UISprite;
                sprite.depth = -100;
            }

            return m_objTransparentBack;
        }
    }

    static public GameObject LoadingBack
    {
        get
        {
            if (m_LoadingBack == null)
            {
                GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>(s_LoadingprefabPath);
                m_LoadingBack = GameObject.Instantiate(prefab) as GameObject;
            }

            return m_LoadingBack;
        }
    }
    /// <summary>
    /// A second instance of the same prefab, so the game background and the modal background can
    /// exist at the same time.
    /// </summary>
    static public GameObject ModalTransparentBack
    {
        get
        {
            if (m_modalTransparentBack == null)
            {
                GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>(s_prefabPath);
                m_modalTransparentBack = GameObject.Instantiate(prefab) as GameObject;
                UISprite sprite = m_modalTransparentBack.GetComponent<UISprite>() as UISprite;
                sprite.depth = -100;
            }

            return m_modalTransparentBack;
        }
    }

    /// <summary>
    /// Skips the globe popup in the default-only battle field and the equip-item popup. The game
    /// background is read only if it already exists, so this never creates it. Its visibility is
    /// saved and it is hidden before the modal background is attached at z 50 under obj.
    /// </summary>
    static public void SetTransparentBack(ModalType type, GameObject obj)
    {
        if (type == ModalType.ModalType_Globe &&
        WorldManager.Instance.IsOnlyBattleField(WorldManager.BattleMod.BattleMod_Default))
        {
            return;
        }

		if( type == ModalType.ModalType_EquipItem )
		{
			return;
		}

        if (m_objTransparentBack != null)
        {
            m_gameBack = ObjTransparentBack.activeInHierarchy;
            ObjTransparentBack.SetActive(false);
        }

        ModalTransparentBack.transform.parent = null;
        GameUtil.SetGameObjectLayer(ModalTransparentBack, obj.layer );
        ModalTransparentBack.transform.parent = obj.transform;
        ModalTransparentBack.transform.localPosition = new Vector3(0.0f, 0.0f, 50.0f);
        ModalTransparentBack.transform.localScale = Vector3.one;
        UIPanel pt = ModalTransparentBack.GetComponent<UIPanel>();
        if (null != pt)
        {
            pt.depth = -1;
        }
        ModalTransparentBack.SetActive(true);
    }

    /// <summary>
    /// Does nothing in BattleMod_None. States whose TransParentBack flag is off hide the
    /// background, and states in m_noneUIBack leave it as it is. Otherwise the background moves
    /// under obj at z 500 on obj's layer.
    /// </summary>
    static public void SetTransparentBack(StateType stateType, GameObject obj)
    {
        if (WorldManager.Instance.BattleField == WorldManager.BattleMod.BattleMod_None)
        {
            return;
        }

        GameState gamestate = Main.Instance.Machine.GetState2<GameState>(StateGroupType.Game, stateType);

        if (!gamestate.TransParentBack)
        {
            ObjTransparentBack.SetActive(false);
            return;
        }

        if (m_noneUIBack.Contains(stateType))
        {
            return;
        }

        ObjTransparentBack.transform.parent = null;
        GameUtil.SetGameObjectLayer(ObjTransparentBack, obj.layer);
        ObjTransparentBack.transform.parent = obj.transform;
        ObjTransparentBack.transform.localPosition = new Vector3(0.0f, 0.0f, 500.0f);
        ObjTransparentBack.transform.localScale = Vector3.one;
        UIPanel pb = ObjTransparentBack.GetComponent<UIPanel>();
        if (null != pb)
        {
            pb.depth = -1;
        }
        ObjTransparentBack.SetActive(true);
    }

    /// <summary>
    /// After FallBack, it hides the background if the current state wants none. Otherwise it
    /// restores the visibility saved by the modal path and clears the saved flag.
    /// </summary>
    static void ResetTransparentBack()
    {
        if (m_objTransparentBack == null)
        {
            return;
        }

        GameState gamestate = Main.Instance.Machine.GetCurrentStateNotDefault(StateGroupType.Game) as GameState;
        if (!gamestate.TransParentBack)
        {
            ObjTransparentBack.SetActive(false);
            return;
        }

        ObjTransparentBack.SetActive(m_gameBack);
        m_gameBack = false;
    }
    #endregion


    #region Windows?ÿF╥F╥EìF╥F╥EìF╥F╥EìF╥F╥EìF╥F╥F?

    /// <summary>
    /// Returns the count after adding, which is one more than the new window's index. For example,
    /// adding to three windows returns 4 for index 3.
    /// </summary>
    public int AddWindow(Window win)
    {
        windows.Add(win);
        return windows.Count;
    }

    #endregion

    #region ?ç○ F╥F╥EùF╥F╥F?F╥F╥EìF╥F╥E?F?
    /// <summary>
    /// Loading F╥F╥EìF╥F╥E?F?F╥F╥EìF╥F╥QF╥F╥EìF╥F╥2F╥F╥EìF╥F╥É
    /// </summary>
    /// <param name="uiindex"></param>
    static public void SetLoading(int uiindex)
    {
        if (LoadingBack == null)
            return;
        GameObject win = Instance.getWindowControll(uiindex).gameObject;

        LoadingBack.transform.parent = null;
        GameUtil.SetGameObjectLayer(LoadingBack, win.layer);
        LoadingBack.transform.parent = win.transform;
        SetLoading(true);
    }

    /// <summary>
    /// Reading LoadingBack creates the panel if it does not exist yet.
    /// </summary>
    static public void SetLoading(bool enable)
    {
        LoadingBack.SetActive(enable);
        LoadingBack.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// Unlike SetLoading, this never creates the panel.
    /// </summary>
    static public void ResetLoading()
    {
        if (m_LoadingBack == null)
        {
            return;
        }
        m_LoadingBack.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Coroutines are started and stopped by name so that each call restarts the timeout from zero.
    /// The main UI camera is disabled so input is blocked while waiting.
    /// </summary>
    public void StartWaitForPacket()
    {
        SetLoading( true );

        StopCoroutine("WaitForPacket");
        StopCoroutine("WaitForRetryPacket");
        StartCoroutine("WaitForPacket" );
        MainUICamera.enabled = false;
    }

    /// <summary>
    /// If the timeout popup is showing, FallBack closes it before loading is cleared and input is
    /// restored.
    /// </summary>
    public void StopWaitForPacket()
    {
		if (m_messageBox == true)
		{
			m_messageBox = false;
			FallBack();
		}

        ResetLoading();
        StopCoroutine("WaitForPacket");
        StopCoroutine("WaitForRetryPacket");
        MainUICamera.enabled = true;
		

    }

	/// <summary>
	/// Seconds to wait for a reply before the timeout popup appears.
	/// </summary>
	const float MAXNETOUT = 20.0f;
	bool m_messageBox = false;
	/// <summary>
	/// After the timeout it hides the loading panel. With a network connection, a system popup
	/// offers retry or exit, and ESC also retries. Without one, it shows a message whose button
	/// restarts the game. m_messageBox lets StopWaitForPacket close that popup later.
	/// </summary>
	public IEnumerator WaitForPacket()
    {
		yield return new WaitForSeconds(MAXNETOUT);

        ResetLoading();

		if (PlatformHelper.IsInternetOk())
		{
			DoSystemModal(Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_REVIVE_ERROR_RETRY").text, RetryAction, OpenExitView, RetryAction);
		}
		else
		{
			string message = Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_INTERNET_CONNECT_FAIL").text;
			
			WindowManager.Instance.MessageBox(message, PlatformHelper.Instance.RestartGame);
		}




		m_messageBox = true;
		yield break;


    }






    /// <summary>
    /// Stops any running WaitForRetryPacket before starting it again, so only one runs at a time.
    /// </summary>
    public void RetryAction()
    {
        StopCoroutine("WaitForRetryPacket");

        StartCoroutine("WaitForRetryPacket");
    }

    /// <summary>
    /// Opens the gold shop and returns false when the user's gold is below the amount needed. For
    /// example, needing 500 with 300 gold opens the shop.
    /// </summary>
    public bool CheckGoldPopup(int needgold)
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

        if (needgold > result.Gold)
        {
            IngamePlay.Instance.PopupGoldShop(null);

            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the current item or pet inventory size, or -1 when the expansion table has no entry
    /// for that size.
    /// </summary>
    public int CheckInvenExtension(UIPopupPetInvenExtend.PopupType popuptype)
    {
        PKT_GetUserInfoResult result = cPacketManager.Instance.GetUserInfoResult();

        int iteminvensize = popuptype == UIPopupPetInvenExtend.PopupType.ITEM_INVEN ? result.UserInfo2Inven.ItemInvenSize : result.UserInfo2Inven.PetInvenSize;

		InvenExpantionTableProperty property = null;
        
        if( popuptype == UIPopupPetInvenExtend.PopupType.ITEM_INVEN )
        {
			property = InvenExpantionTable<ItemInvenExpantionTable, ItemInvenExpantionTableProperty>.GetInvenProperty(iteminvensize);
        }
        else
        {
			property = InvenExpantionTable<PetInvenExpantionTable, PetInvenExpantionTableProperty>.GetInvenProperty( iteminvensize );
        }

        //물어본거보다 한계치면 돌려보낸다.
        if (property == null)
        {
            return -1;
        }

        return iteminvensize;


    }

    /// <summary>
    /// A -1 from the check shows the limit message for the inventory type. Otherwise it opens the
    /// expansion popup and passes the current size.
    /// </summary>
    public void CheckInvenExtensionToGo(UIPopupPetInvenExtend.PopupType popuptype)
    {
        int result = CheckInvenExtension(popuptype);

        //물어본거보다 한계치면 돌려보낸다.
        if(result == -1)
        {
            string msg = popuptype == UIPopupPetInvenExtend.PopupType.ITEM_INVEN ? Table<InGameMessageTable, GameMessage>.GetProperty("MAXItemInvenExtension").text : Table<InGameMessageTable, GameMessage>.GetProperty("MAXPetInvenExtension").text;
            Instance.DoModal(ModalType.ModalType_NewOK, msg, null, null);
            return;
        }
        Instance.DoModal(ModalType.ModalType_InvenExpantion);
        UIPopupPetInvenExtend extend = Instance.Modalbase.GetModalList<UIPopupPetInvenExtend>(ModalType.ModalType_InvenExpantion);
        if (extend == null)
            return;

        extend.SetModal(popuptype, result);


    }

    /// <summary>
    /// Opening the modal is part of the lookup, so calling this also shows the popup.
    /// </summary>
    public T GetModal<T>( ModalType type ) where T : MonoBehaviour
    {
        UIModal popupmodal = DoModal(type);
        T panel = popupmodal.GetModalList<T>(type);

        return panel;
    }

    /// <summary>
    /// The yes button quits through AppQuit, and the no button has no callback, so it only closes
    /// the popup.
    /// </summary>
    static public void OpenExitView()
    {

        string okString = Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_YES").text;
        string cancelString = Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_NO").text;

        Instance.DoModal(ModalType.ModalType_Template ,
                                Table<InGameMessageTable, GameMessage>.GetProperty("MESSAGEBOX_APPLICATION_QUIT").text,
                                 new ModalParameter("Button_Yes", okString, Instance.AppQuit),
                                 new ModalParameter("Button_NO", cancelString, null));
    }

    public void AppQuit()
    {
        StartCoroutine(DelayQuit());
    }
    /// <summary>
    /// Sets up local alarms before quitting. The one-second wait uses scaled time.
    /// </summary>
    IEnumerator DelayQuit()
    {
        SingletonMonoBehaviour<GameLocalAlarmManager>.Instance.StartGameLocalAlarm();
        SingletonMonoBehaviour<GameLocalAlarmManager>.Instance.DisableGameAlarm();

        yield return new WaitForSeconds(1f);

        Application.Quit();
    }
}
