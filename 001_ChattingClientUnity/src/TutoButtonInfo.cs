using UnityEngine;

public class TutoButtonInfo : MonoBehaviour
{
    public UILabel m_Text;                          // text in box
    public GameObject m_Finger;                     // finger object
    public GameObject m_TextBox;                    // box object
    public GameObject m_ActualButton;               // object active button

    [HideInInspector]
    public ButtonTutorial m_Info;                   // tutorial information
    [HideInInspector]
    public GameObject m_RootObj;                    // tutorial root object
    public GameObject m_PositionRootObj;            // setting ui position root

    private Transform m_fingerTrans;                // cached value of transform
    private Transform m_textboxTrans;               // cached value of transform
    private BoxCollider m_ActualCollider;           // cached value of collider component
    private Transform m_ActualTrans;                // cached value of transform

    private Vector3 m_TargetVec = new Vector3();    // target vector

    private ModalPanel m_ModalPanel;

    private SeizerMainState worldstate;
    private SeizerMainSequence sequnce; // cached value of sequnce

    /// <summary>
    /// Awake this instance.
    /// gameobject chached at first
    /// </summary>
    void Awake()
    {
        m_fingerTrans = m_Finger.transform;
        m_textboxTrans = m_TextBox.transform;
        m_ActualCollider = m_ActualButton.GetComponent<BoxCollider>();
        m_ActualTrans = m_ActualButton.transform;
    }

    /// <summary>
    /// clear member variable
    /// </summary>
    void Clear()
    {
        m_ModalPanel = null;
    }

    /// <summary>
    /// initialize tutorial button 
    /// </summary>
    /// <param name="_info"> tutoial information</param>
    public void Init(ButtonTutorial _info)
    {
        // Drops any modal reference kept from an earlier Init.
        Clear();

        m_Info = _info;

        // The pre-save is sent as soon as the button step starts, before any waiting.
        if(_info.m_bPreSave)
        {
            NewTutorialManager.Instance.SendPreSave(_info.m_SequnceGroup);
        }

        if(m_Info.IsSeizerMainButton)
        {
            // Stopping by name first keeps a single waiting coroutine running when Init is called
            // again.
            StopCoroutine("WaitForReSetAnimation");
            StartCoroutine("WaitForReSetAnimation");
        }
        else if(m_Info.m_myRealTime.m_eRealTime == e_RealTime.Modal)
        {
            GameObject DupleModal = WindowManager.Instance.GetModal(m_Info.m_myRealTime.m_ModlaType);
            m_ModalPanel = DupleModal.GetComponent<ModalPanel>();

            // A modal without a ModalPanel has nothing to wait for, so the layout is done at once.
            if(m_ModalPanel == null)
            {
                SetUI();
            }
            else
            {
                StopCoroutine("WaitForModalAnimation");
                StartCoroutine("WaitForModalAnimation");
            }
        }
        else
        {
            SetUI();
        }
    }

    /// <summary>
    /// Sets the UI.
    /// </summary>
    private void SetUI()
    {
        UIPanel myPaent = NGUITools.FindInParents<UIPanel>(gameObject);
        // The box position is scaled from a 1280x720 layout to the parent panel's size. A 640x360
        // panel gives factors of 2, so (100, 50) becomes (200, 100).
        float f_x = 1280 / (float)myPaent.width;
        float f_y = 720  / (float)myPaent.height;

        float f_result_x = (m_Info.m_BoxPos.x) * f_y;
        float f_result_y = (m_Info.m_BoxPos.y) * f_x;

        m_textboxTrans.localPosition = new Vector3(f_result_x, f_result_y, 0);

        // Matched by group, step and target prefab name. With no match, the finger offset stays
        // zero.
        TutorialTargetPositionProperty positionprop = NonePropertyTable<TutorialTargetPositionTable>.Instacne.TargetPosList.Find(rx => rx.Group == m_Info.m_SequnceGroup && rx.Step == m_Info.Step && string.Compare(rx.TargetPrefab, m_Info.gameObject.name) == 0);

        Vector3 fingerPosition = Vector3.zero;

        if(positionprop != null)
        {
            fingerPosition = positionprop.Postion;
        }

        // The finger starts at the target's world position with z 0. m_TargetVec keeps that spot
        // before the table offset is added.
        m_fingerTrans.position = new Vector3(m_Info.gameObject.transform.position.x, m_Info.gameObject.transform.position.y, 0);

        m_TargetVec = new Vector3(m_fingerTrans.localPosition.x, m_fingerTrans.localPosition.y, 0);;
        m_fingerTrans.localPosition =  new Vector3(m_fingerTrans.localPosition.x + fingerPosition.x, m_fingerTrans.localPosition.y + fingerPosition.y, 0);

        TutorialMassageProperty Mess = Table<TutorialMassageTable, TutorialMassageProperty>.GetProperty(m_Info.m_TextName);

        if(Mess != null)
        {
            m_Text.text = Mess.Text;
        }

        // Without a click object or its BoxCollider, the actual button keeps its previous collider
        // and position.
        if(m_Info.OnClickObcect == null)
        {
            return;
        }

        BoxCollider TargetCollider = m_Info.OnClickObcect.gameObject.GetComponent<BoxCollider>();

        if(TargetCollider == null)
        {
            return;
        }

        // The actual button's collider copies the target's center, size and position so a touch
        // lands on it. Scale is not copied.
        m_ActualCollider.center = TargetCollider.center;
        m_ActualCollider.size = TargetCollider.size;
        m_ActualTrans.position = m_Info.OnClickObcect.transform.position;
    }

    /// <summary>
    /// waiting for seizer animation finished
    /// </summary>
    /// <returns> coroutine on standby time </returns>
    System.Collections.IEnumerator WaitForReSetAnimation()
    {
		// The UI stays hidden until the open animation has started and finished.
		m_PositionRootObj.SetActive(false);

		worldstate = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
		sequnce = worldstate.GetUISequence<SeizerMainSequence>();

		// Without the sequence there is nothing to wait for, so the UI is shown at once.
		if(sequnce == null)
		{
			m_PositionRootObj.SetActive(true);
			SetUI();
			yield break;
		}

		while(true)
		{
			// Polls every 0.1 s until the open animation starts.
			if(!sequnce.OpenAnimationStart)
			{
				yield return new WaitForSeconds(0.1f);
			}
			else
			{
				break;
			}
		}

		StopCoroutine("WaitForAnimationComplete");
		StartCoroutine("WaitForAnimationComplete");
	}

	/// <summary>
	/// waiting for seizer animation finished
	/// </summary>
	/// <returns> coroutine on standby time </returns>
	System.Collections.IEnumerator WaitForAnimationComplete()
	{
		while(true)
		{
			// Polls every 0.1 s until this animation clip stops playing.
			if(sequnce.m_ButtonAnimation.IsPlaying("seiger_mainbutton_open_a"))
			{
				yield return new WaitForSeconds(0.1f);
			}
			else
			{
				break;
			}
		}

		m_PositionRootObj.SetActive(true);
		SetUI();
	}

    /// <summary>
    /// waiting for modal animation finished
    /// </summary>
    /// <returns> coroutine on standby time </returns>
    System.Collections.IEnumerator WaitForModalAnimation()
    {
        // The UI is hidden while the modal animates, and shown 0.2 s after bActionEnd is set.
        m_PositionRootObj.SetActive(false);

        while(!m_ModalPanel.bActionEnd)
        {
            yield return new WaitForSeconds(0.1f);
        }

        yield return new WaitForSeconds(0.2f);
        m_PositionRootObj.SetActive(true);
        SetUI();
    }

    /// <summary>
    /// this method invoked when click the button to go a next step tutorial sequence
    /// </summary>
    public void OnActual()
    {
        // The toggle is set before the panel forwards the click.
        if(m_Info.m_Toggel != null)
        {
            m_Info.m_Toggel.value = true;
        }

        // SendMessage requires a receiver on m_RootObj by default. Otherwise Unity logs an error.
        m_RootObj.SendMessage("OnAcualNext", this);
    }
}
