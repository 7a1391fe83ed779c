/*
 * Shows the medal grade change from the user info result. It compares MarkGrade with OldMarkGrade
 * and looks both up in SeizerMedalTable. It fills current values plus signed differences, green
 * for a rise and red for a drop. A rise also starts CheckAnimation, which plays the two effect
 * clips one after the other. OK and No forward OnOK or OnCancel to the modal base.
 */
using System.Collections;
using UnityEngine;

public class UIPoupSeizerMedalGrade : ModalPanel
{
	/// <summary>
	/// Played in this order by CheckAnimation; the second starts only after the first stops
	/// playing.
	/// </summary>
	private const string EFFECT_ANIM1 = "SeizerMedalUpDown_Ani_01";
	private const string EFFECT_ANIM2 = "SeizerMedalUpDown_Ani_02";

	public UILabel m_lbMain;
	public UILabel m_lbMedalUpDown;
	public UISprite m_sptMark;
	public UILabel m_lbDevelopLevel;
    public UISprite m_sptDevelopLevel;
	public UILabel m_lbResourceValue;
	public UILabel m_lbResourceValuePlus;
	public UILabel m_lbMithrilValue;
	public UILabel m_lbMithrilValueplus;
    public UILabel SubjectLabel;
    public UILabel MessageLabel;

    public GameObject m_ObjUp;
	public GameObject m_ObjDown;

	/// <summary>
	/// Repositioned at the end of SetInfo, once all label text is set.
	/// </summary>
	public UIRepositionScript[] m_UIRepositionScript;
	public Animation UpEffectAnimation;
	public GameObject UpEffectObject1;
	public GameObject UpEffectObject2;

	void Awake()
	{
		m_modalType = ModalType.ModalType_SeizerMedalGrade;
	}

	public void SetInfo()
	{
		var r = cPacketManager.Instance.GetUserInfoResult();
		// Example: OldMarkGrade 2 and MarkGrade 5 give +3, shown as "Mark (+3)". A drop from 5 to
		// 4 gives -1, shown as "Mark (-1)" since the negative number carries its own sign.
		var gradeChange = r.UserInfo2Seizer.MarkGrade - r.UserInfo2Seizer.OldMarkGrade;
		// With no change the method returns before touching anything, so the popup keeps whatever
		// it showed before.
		if (gradeChange == 0)
			return;

		m_ObjUp.SetActive(false);
		m_ObjDown.SetActive(false);

		// Grades index MedalList directly, so both the old and the new grade must be valid keys.
		var medalProperty = SeizerMedalTable.MedalList[r.UserInfo2Seizer.MarkGrade];
		var ex_medalProperty = SeizerMedalTable.MedalList[r.UserInfo2Seizer.OldMarkGrade];
		// LimitUpgrade is padded to two digits, so 7 gives Star_07.
		m_sptDevelopLevel.spriteName = string.Format("Star_{0}", medalProperty.LimitUpgrade.ToString("00"));

		m_lbResourceValue.text = string.Format("{0}%", medalProperty.PlunderMithrilper);
		m_lbMithrilValue.text = string.Format("{0}", medalProperty.PlunderLimit);

		m_sptMark.spriteName = medalProperty.IconName;
		m_sptMark.gameObject.SetActive(true);

		// Effect objects start hidden and are only shown by CheckAnimation on a rise.
		UpEffectObject1.SetActive(false);
		UpEffectObject2.SetActive(false);				

		if (gradeChange > 0)	//등급 업
		{
			SubjectLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MEDAL_UP").text;
			MessageLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MEDAL_UP_MESSAGE").text;
			m_lbMain.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MEDAL_TITLE_UP").text;
			m_lbMedalUpDown.text = string.Format("{0} (+{1})", medalProperty.Mark, gradeChange);
			m_lbMedalUpDown.color = new UnityEngine.Color(0f, 1f, 0f);
			m_lbDevelopLevel.text = string.Format("(+{0})", medalProperty.LimitUpgrade-ex_medalProperty.LimitUpgrade);
			m_lbDevelopLevel.color = new UnityEngine.Color(0f, 1f, 0f);
			m_lbResourceValuePlus.text = string.Format("(+{0}%)", medalProperty.PlunderMithrilper - ex_medalProperty.PlunderMithrilper);
			m_lbResourceValuePlus.color = new UnityEngine.Color(0f, 1f, 0f);
			m_lbMithrilValueplus.text = string.Format("(+{0})", medalProperty.PlunderLimit - ex_medalProperty.PlunderLimit);
			m_lbMithrilValueplus.color = new UnityEngine.Color(0f, 1f, 0f);

			m_ObjUp.SetActive(true);
            // Stopping by name first keeps a second SetInfo call from running two copies of the
            // sequence at once.
            StopCoroutine("CheckAnimation");
            StartCoroutine("CheckAnimation");
		}
		else	//등급 다운
		{
			SubjectLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MEDAL_DOWN").text;
			MessageLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MEDAL_DOWN_MESSAGE").text;
			m_lbMain.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MEDAL_TITLE_DOWN").text;
			m_lbMedalUpDown.text = string.Format("{0} ({1})", medalProperty.Mark, gradeChange);
			m_lbMedalUpDown.color = new UnityEngine.Color(1f, 0f, 0f);
			m_lbDevelopLevel.text = string.Format("({0})", medalProperty.LimitUpgrade-ex_medalProperty.LimitUpgrade);
			m_lbDevelopLevel.color = new UnityEngine.Color(1f, 0f, 0f);
			m_lbResourceValue.text = string.Format("{0}%", medalProperty.PlunderMithrilper);
			m_lbResourceValuePlus.text = string.Format("({0}%)", medalProperty.PlunderMithrilper-ex_medalProperty.PlunderMithrilper);
			m_lbResourceValuePlus.color = new UnityEngine.Color(1f, 0f, 0f);
			m_lbMithrilValue.text = string.Format("{0}", medalProperty.PlunderLimit);
			m_lbMithrilValueplus.text = string.Format("({0})", medalProperty.PlunderLimit - ex_medalProperty.PlunderLimit);
			m_lbMithrilValueplus.color = new UnityEngine.Color(1f, 0f, 0f);

			m_ObjDown.SetActive(true);
		}

		foreach(var itr in m_UIRepositionScript)
        {
			itr.Reposition();
        }
    }

    private IEnumerator CheckAnimation()
    {
        UpEffectObject1.SetActive(true);
        UpEffectObject2.SetActive(true);

        UpEffectAnimation.Play(EFFECT_ANIM1);

        // One frame passes before isPlaying is polled. The loop then waits frame by frame until
        // the first clip ends, plus one more frame before the second clip starts.
        yield return null;
		
        while (true)
        {
            if (UpEffectAnimation.isPlaying)
            {
                yield return null;
            }
            else
            {
                break;
            }
        }

        yield return null;

        UpEffectAnimation.Play(EFFECT_ANIM2);       
    }

	public void OnClickOk()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnOK");
	}

	public void OnClickNo()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnCancel");
	}
}
