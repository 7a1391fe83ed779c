/*
 * Runs the in-round HUD for the unlimited mode: the combo counter, remaining time, round number,
 * score progress bar and the icons of reserve heroes. Awake stores the first instance as the
 * static Instance and collects the icon components. InitWindow(true) calls Init, which fills the
 * icons from UnlimitedManager's formation and gives SetCurruntScore and SetTargetScore to the
 * manager as callbacks, so later score changes reach the labels. InitRound records the score the
 * round starts from and hooks SetCurrentTime to the target-score quest condition. ChangeHero swaps
 * the main character for a reserve hero, keeping its place and passing cooldowns and HP through
 * UnlimitedManager.
 */
using UnityEngine;
using System;

public class UnlimitedPanel : ConditionUIActionPanel {

	static UnlimitedPanel m_Instance = null;
	public GameObject m_StartLabelParent;
	public UILabel m_GameCountLabel;
	public UILabel m_GameRoundLabel;

	public GameObject m_UserInfoParent;

	/// <summary>
	/// Filled once in Awake, including inactive children; entry i shows formation slot i + 1,
	/// because slot 1 is the hero in play.
	/// </summary>
	UserIconInfo[] m_usericonInfos;

	/// <summary>
	/// Last combo value written to the label; starting at -1 means the first combo of 2 or more
	/// always writes the label.
	/// </summary>
	int m_oldCount = -1;
	/// <summary>
	/// Character number of the hero in play; ChangeHero exchanges it with the number held by the
	/// clicked icon.
	/// </summary>
	int m_currentheroNumber;
	int m_comboCount = 0;
	float m_comboTime = 0.0f;

	public GameObject m_comboObject;
	public UILabel m_comboLabel;

	#region Round Info
	public UILabel m_DestTimeLabel;
	public UILabel m_ScorePercent;
	public UILabel m_ScoreLabel;
	public UISlider m_ScoreSlider;
	public float m_ScoreAnitime;
	public GameObject m_RoundParent;
	public UILabel m_LabelRound;
	int m_RemainTime = 0;
	#endregion

	public Animation m_RoundAnimation;
    
	public static GameObject MyObject = null;

	public static UnlimitedPanel Instance
	{
		get
		{
			return m_Instance;
		}
	}

	int m_StartScore = 0;

	/// <summary>
	/// Counts below 2 hide the combo object, so one hit shows nothing; the label text is rebuilt
	/// only when the count differs from m_oldCount.
	/// </summary>
	int ComboCount
	{
		get
		{
			return m_comboCount;
		}
		set
		{
			m_comboCount = value;
			if (m_comboCount < 2)
			{
				m_comboObject.SetActive(false);
			}
			else
			{
				m_comboObject.SetActive(true);
				if (m_oldCount != m_comboCount)
				{
					m_oldCount = m_comboCount;
					m_comboLabel.text = string.Format("{0}", m_comboCount);
				}
			}
		}
	}

	public int RemainTime
	{
		get
		{
			return m_RemainTime;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		// Only the first panel to wake becomes Instance; a later one still collects its own icons
		// but is not reachable through Instance.
		if (m_Instance == null)
		{
			m_Instance = this;
		}
		m_usericonInfos = m_UserInfoParent.GetComponentsInChildren<UserIconInfo>(true);
    }

	protected override void InitWindow(bool enable)
	{
		if(!enable)
		{
			return;
		}
		Init();
	}

	public void Init()
	{
		ComboCount = 0;

		m_currentheroNumber = SingletonMonoBehaviour<UnlimitedManager>.Instance.GetFormation(e_UnlimitedFormation.Slot1);
		// Icons are hidden when their slot returns e_UnlimitedFormation.MAX as the character
		// number, which marks an empty slot.
		for (int i = 0; i < m_usericonInfos.Length; ++i)
        {
            int charNum = SingletonMonoBehaviour<UnlimitedManager>.Instance.GetFormation((e_UnlimitedFormation)(i + 1));
            if (charNum == (int)e_UnlimitedFormation.MAX)
            {
                m_usericonInfos[i].gameObject.SetActive(false);
                continue;
            }
            else
                m_usericonInfos[i].gameObject.SetActive(true);

            m_usericonInfos[i].SetInfo(charNum);
        }

        m_StartScore = 0;
		m_LabelRound.text = string.Format("{0}", SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound);
		SetCurruntScore(0);
		// From here on the manager drives the score label through these two callbacks; Init must
		// run before any score change, or updates are lost.
		SingletonMonoBehaviour<UnlimitedManager>.Instance.m_NumberPointCall = SetCurruntScore;
		SingletonMonoBehaviour<UnlimitedManager>.Instance.m_NumberTargetPointCall = SetTargetScore;
	}

	public void InitRound()
	{
		QuestConditionTargetScore condition = QuestManager.Instance.ProgressList.Find((QuestCondition x) => { return x.SuccessType == QuestDoneType.TargetScore; }) as QuestConditionTargetScore;
		if (condition != null)
		{
			// The accumulated score at round start becomes the zero point of the progress bar, so
			// the bar shows progress within this round only.
			m_StartScore = SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumPoint;
			condition.InitDataFunc = SetCurrentTime;
			SetCurrentTime((int)condition.info.timeleft);
		}
		m_LabelRound.text = string.Format("{0}", SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound);
        GameUtil.UIReposition(m_RoundParent.transform, GameUtil.UISortType.LEFT, new Vector3(20, 0, 0), true);


        m_GameCountLabel.text = string.Format("{0}", SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound);
		m_StartLabelParent.SetActive(true);
		GameUtil.UIReposition(m_StartLabelParent.transform, GameUtil.UISortType.ROWCENTER, new Vector3(30, 0, 0), true);
        m_RoundAnimation.Play();

        SoundManager.Instance.PlaySound(SOUND_FILE_ID.INFINITY_ROUND_SOUND);
    }

	public void FinishRound()
	{
		mUIGameUtil.TimeLabelAnimation(m_DestTimeLabel, m_RemainTime, 0, 0.5f);
	}

	void SetCurrentTime(int Second)
	{
		m_RemainTime = Second;
		TimeSpan t = TimeSpan.FromSeconds(Second);
		// Only the minutes and seconds parts are printed: 75 seconds gives "1:15"; at 10 seconds
		// or less the text is wrapped in an NGUI colour tag, so 9 gives a tagged "0:09".
		if (t.TotalSeconds > 10)
			m_DestTimeLabel.text = string.Format("{0:D1}:{1:D2}", t.Minutes, t.Seconds);
		else
			m_DestTimeLabel.text = string.Format("[ED0000]{0:D1}:{1:D2}[-]", t.Minutes, t.Seconds);
	}

	void SetCurruntScore(float score)
	{
		m_ScoreLabel.text = string.Format("{0:#,0} / {1:#,0}", (int)score, SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumTargetPoint);
		SetScoreSlider(score, SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumTargetPoint);
    }

	void SetTargetScore(float score)
	{
		m_ScoreLabel.text = string.Format("{0:#,0} / {1:#,0}", SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumPoint,(int)score);
		SetScoreSlider(SingletonMonoBehaviour<UnlimitedManager>.Instance.AccumPoint, score);
    }

	void SetScoreSlider(float currentPoint, float targetPoint)
	{
		// Progress is measured from the round's start score: start 1000, current 1500, target 3000
		// gives 500 / 2000 = 0.25 and "25%".
		m_ScoreSlider.value = (float)(currentPoint - m_StartScore) / (float)(targetPoint - m_StartScore);
		m_ScorePercent.text = string.Format("{0}%",(int)(m_ScoreSlider.value * 100.0f));
	}

	public void ChangeHero(UserIconInfo iconinfo)
	{
		// The outgoing hero's cooldowns and HP are stored under its number before the swap, and
		// GetCoolTime / GetHPInfo below restore the incoming hero's saved values.
		SingletonMonoBehaviour<UnlimitedManager>.Instance.SetCoolTime(m_currentheroNumber);
		SingletonMonoBehaviour<UnlimitedManager>.Instance.SetHPInfo(m_currentheroNumber);

		int changeCharNum = iconinfo.CharNumber;
		iconinfo.CharNumber = m_currentheroNumber;
		m_currentheroNumber = changeCharNum;
		// Position and rotation are saved before the old character is destroyed, so the new one
		// appears where the old one stood.
		Vector3 svePostion = WorldManager.Instance.MainCharacter.MyTransform.localPosition;
		Quaternion sveRotate = WorldManager.Instance.MainCharacter.MyTransform.localRotation;

		DestroyImmediate(WorldManager.Instance.MainCharacter.gameObject);
		PartyManager.Instance.CreateUnlimitedCharacter(m_currentheroNumber);
		GameObjGenerator.Instance.CreateSpawnEffect(WorldManager.Instance.MainCharacter.gameObject);
		// The nav agent is off while the saved transform is written and is then switched back on.
		WorldManager.Instance.MainCharacter.NavAgent.enabled = false;
		WorldManager.Instance.MainCharacter.MyTransform.localPosition = svePostion;
		WorldManager.Instance.MainCharacter.MyTransform.localRotation = sveRotate;
		WorldManager.Instance.MainCharacter.NavAgent.enabled = true;
		MouseInput.Instance.SetNewTarget(WorldManager.Instance.MainCharacter);
		SingletonMonoBehaviour<UnlimitedManager>.Instance.GetCoolTime(m_currentheroNumber);
		SingletonMonoBehaviour<UnlimitedManager>.Instance.GetHPInfo(m_currentheroNumber);

		WindowManager.Instance.SetConditionUI(true);
		UserIconSet();
		QuestWindowAction.Instance.m_DefaultInfo.Initialize((int)WorldManager.Instance.MainCharacter.CharacterIndex);
		QuestWindowAction.Instance.SetLevel(WorldManager.Instance.MainCharacter.Chrdatainfo.CharLevel);

	}

	void UserIconSet()
	{
		foreach (UserIconInfo l_data in m_usericonInfos)
		{
			if (!l_data.gameObject.activeInHierarchy)
				continue;

			l_data.Reset();
			// Every visible icon restarts the same hero-change cooldown from the management table,
			// so no other hero can be picked at once.
			l_data.InitCoolTime(NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_HEROCHANGE_COOLTIME);
		}
	}

	void Update()
	{
		// A combo of 2 or more is cleared when more than two seconds pass with no hit, even if
		// CheckCombo is not called again.
		if (ComboCount >= 2 && m_comboTime + 2.0f < Time.time)
		{
			ComboCount = 0;
		}
	}

	public void CheckCombo()
	{
		// A hit more than two seconds after the last one restarts the count at 0; hits within two
		// seconds add one. After a pause, hits at 10.0, 11.0 and 12.5 give 0, 1 and 2, and only
		// the third shows the combo.
		if (m_comboTime + 2.0f < Time.time)
		{
			m_comboTime = Time.time;
			ComboCount = 0;
		}
		else
		{
			m_comboTime = Time.time;
			++ComboCount;
		}
	}

	public void ChangeWarning(bool IsChangeWarning)
	{
		// Arrows are toggled on every icon, including those hidden for empty slots.
		foreach (UserIconInfo l_data in m_usericonInfos)
		{
			l_data.m_Arrow.SetActive(IsChangeWarning);
		}
	}
}
