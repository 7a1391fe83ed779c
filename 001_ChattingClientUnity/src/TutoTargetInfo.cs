/*
 * Draws a tutorial pointer for a target. It places a text box at a position scaled to the panel, a
 * point over the target object, and a line sprite stretched and rotated between them, then sets
 * the message text. Init stores the TargetTutorial, can send a pre-save, and either lays out at
 * once or, for the SeizerMain button, runs two coroutines that poll every 0.1 s until the button's
 * open animation has started and then finished. Awake caches the transforms SetUI needs, so it
 * must run before Init.
 */
using UnityEngine;
using System.Collections;

public class TutoTargetInfo : MonoBehaviour 
{
	public GameObject m_ArrowObj;
	public GameObject m_TextBox;
	public UILabel m_Text;
	public GameObject m_PointObj;
	[HideInInspector]
	public GameObject m_RootObj;
	public GameObject m_MainObj;
    private Transform m_arrowTrans;
    private Transform m_textboxTrans;
    private Transform m_myTrans;
    private Transform m_NewLineTrans;
    private Transform m_PointTrans;
    [HideInInspector] 
    public TargetTutorial m_Info;
    public UISprite m_NewLine;
    private Vector3 m_TargetVec;
    
    private SeizerMainState worldstate;
    private SeizerMainSequence sequnce;

    private void Awake()
    {
        m_textboxTrans = m_TextBox.transform;

        m_NewLineTrans = m_NewLine.transform;
        m_PointTrans = m_PointObj.transform;
    }

	public void Init(TargetTutorial _info)
	{
        m_PointObj.SetActive(false);
        m_ArrowObj.SetActive(false);

        m_Info = _info;

        // The pre-save is sent with the sequence group before anything is shown.
        if (_info.m_bPreSave)
            NewTutorialManager.Instance.SendPreSave(_info.m_SequnceGroup);

        if (m_Info.IsSeizerMainButton)
        {
            // Started by name so that the string form of StopCoroutine can cancel a run left over
            // from an earlier Init instead of stacking a second one.
            StopCoroutine("WaitForReSetAnimation");
            StartCoroutine("WaitForReSetAnimation");
        }            
        else
            SetUI();
	}

    // 인게임 톱니 강화 버튼 가이드
    void SetUI()
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);

        // Scale factors relative to 1280 and 720, e.g. a 640-wide panel gives Widthratio 2.
        float Widthratio = 1280f / panel.width;
        float Heightratio = 720f / panel.height;

        float xvec = m_Info.m_BoxPos.x * Heightratio;
        float yvec = m_Info.m_BoxPos.y * Widthratio;

        // The offset entry must match the group, the step and the target object's name exactly.
        // Without a match, the point sits directly on the target.
        TutorialTargetPositionProperty prop = NonePropertyTable<TutorialTargetPositionTable>.Instacne.TargetPosList.Find(rx => rx.Group == m_Info.m_SequnceGroup && rx.Step == m_Info.Step && string.Compare(rx.TargetPrefab,m_Info.gameObject.name) == 0);

        Vector3 offset = Vector3.zero;
        if (prop != null)
            offset = prop.Postion;

        m_textboxTrans.localPosition = new Vector3(xvec, yvec, 0);
        m_PointTrans.position = new Vector3(m_Info.gameObject.transform.position.x, m_Info.gameObject.transform.position.y, 0);

        // m_TargetVec keeps the point's local position from before the table offset is added.
        m_TargetVec = new Vector3(m_PointTrans.localPosition.x, m_PointTrans.localPosition.y, 0);
        m_PointTrans.localPosition = new Vector3(m_PointTrans.localPosition.x + offset.x, m_PointTrans.localPosition.y + offset.y);

        // The line is centred between point and box and is as wide as their distance. E.g. point
        // (0,0) and box (100,100) give centre (50,50), width 141, Atan2(100,100) = 45 degrees, and
        // a z rotation of 90 - 45 = 45.
        float xvec2 = (m_PointTrans.localPosition.x + xvec) / 2;
        float yvec2 = (m_PointTrans.localPosition.y + yvec) / 2;
        float dist = Vector3.Distance(m_PointTrans.localPosition, m_textboxTrans.localPosition);

        float Angle = Mathf.Atan2(m_textboxTrans.position.x - m_PointTrans.position.x, m_textboxTrans.position.y - m_PointTrans.position.y);
        float angle = Angle * 180 / Mathf.PI;

        m_NewLine.width = (int)dist;
        m_NewLineTrans.localPosition = new Vector3(xvec2, yvec2, 0);
        m_NewLineTrans.localRotation = Quaternion.Euler(0, 0, 90 - angle);

        // The text stays unchanged when the message name has no table entry.
        TutorialMassageProperty prop2 = Table<TutorialMassageTable, TutorialMassageProperty>.GetProperty(m_Info.m_TextName);
        if (prop2 != null)
            m_Text.text = prop2.Text;
    }

    // SeizerMainButton 강화 튜토리얼
    IEnumerator WaitForReSetAnimation()
    {
        // The main object stays hidden until the button's animation is done.
        m_MainObj.SetActive(false);
        
        worldstate = Main.Instance.Machine.GetState2<SeizerMainState>(StateGroupType.Game, StateType.Game_SeizerMainState);
        sequnce = worldstate.GetUISequence<SeizerMainSequence>();

        // If there is no SeizerMain UI sequence, the object is shown and laid out at once.
        if (sequnce == null)
        {
            m_MainObj.SetActive(true);
            SetUI();
            yield break;
        }

        // Polls every 0.1 s, with no time limit, until the sequence reports that its open
        // animation has started.
        while (true)
        {
            if (sequnce.OpenAnimationStart != true)
                yield return new WaitForSeconds(0.1f);
            else
                break;
        }

        StopCoroutine("WaitForAnimationComplete");
        StartCoroutine("WaitForAnimationComplete");
        yield break;
    }

    IEnumerator WaitForAnimationComplete()
    {
        while (true)
        {
            // Then waits while the open clip plays, and only afterwards shows the object and lays
            // it out.
            if (sequnce.m_ButtonAnimation.IsPlaying("seiger_mainbutton_open_a"))
                yield return new WaitForSeconds(0.1f);
            else
                break;
        }
        
        m_MainObj.SetActive(true);
        SetUI();

        yield break;
    }
}
