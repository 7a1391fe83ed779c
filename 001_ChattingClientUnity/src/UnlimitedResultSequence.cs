/*
 * Shows the end-of-run screen for the unlimited mode from the PKT_FinishUnlimitedResult and
 * PKT_GetUnlimitedInfoResult packets obtained through cPacketManager.Allocate. OnActivateWindow
 * either plays a reward effect first, when the run earned items, or goes straight to FinishSetUI.
 * FinishSetUI fills score, round, gold, rank and best-record labels and writes the new rank and
 * best score back into the info packet. When the run reaches the best score, the FireWork
 * coroutine plays a score animation, fireworks and the new-record animation. The button handlers
 * return to another state or start a new run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnlimitedResultSequence : GameSeqence {

	const string ResultEffectName = "FX_QuestResult_01";
	
	/// <summary>
	/// Each name is also the key of its text in InGameMessageTable; Awake loads them in value order
	/// up to MAX, so a new entry needs a value below MAX and a matching table key.
	/// </summary>
	enum STRTYPE
	{
		UNLIMITED_RESULT_UI_MAX_ROUND = 0,
        UNLIMITED_RESULT_UI_MAX_POINT = 1,
        UNLIMITED_RESULT_UI_ACCUMLATE_COUNT = 2,
        MAX = 3,
    }

    public UILabel m_achievement_ScoreLabel;
	public UILabel m_achievement_RoundLabel;
	public UILabel m_CurrentRankLabel;
	public UILabel m_RankingUpDown;
	public UILabel m_MaxRoundLabel;
	public UILabel m_MaxScoreLabel;
    public UILabel m_RewardGoldLabel;

    public UILabel m_JoinUnlimitedLabel;

	public UILabel m_UpdateScore;

	public Animation m_NewRecordAni;
	public Animation m_UpdateScoreAni;

	public GameObject m_FireWorkPoints;
	public string[] m_FireWorkEffect;

	public GameObject m_UpdateTitle;

	Dictionary<STRTYPE, string> m_IngameStr = new Dictionary<STRTYPE, string>();

    void Awake()
    {
		for(int CountNum = (int)STRTYPE.UNLIMITED_RESULT_UI_MAX_ROUND; CountNum < (int)STRTYPE.MAX; CountNum++)
		{
			string Key = ((STRTYPE)CountNum).ToString();
			m_IngameStr.Add((STRTYPE)CountNum, Table<InGameMessageTable, GameMessage>.GetProperty(Key).text);
		}
	}

	void OnActivateWindow()
	{
		PKT_FinishUnlimitedResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnlimitedResult) as PKT_FinishUnlimitedResult;
		// Any reward item means the reward effect is shown before the summary; with no items the
		// summary is filled immediately.
		if (result.ItemIndex.Count > 0)
		{
			ResultAnimation();
			return;
		}
		FinishSetUI();
	}

	IEnumerator FireWork()
	{
		PKT_FinishUnlimitedResult result = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnlimitedResult) as PKT_FinishUnlimitedResult;
		m_UpdateTitle.SetActive(true);
		m_UpdateScoreAni.Play();
		m_UpdateScore.text = string.Format("{0:#,0}", result.Point);
		// Fireworks start only after the score animation's clip has finished.
		yield return new WaitForSeconds(m_UpdateScoreAni.clip.length);

		for (int i = 0; i < m_FireWorkPoints.transform.childCount; ++i)
		{
			Transform point = m_FireWorkPoints.transform.GetChild(i);

			// Each point gets an effect picked at random from m_FireWorkEffect; a point whose
			// effect fails to spawn is skipped without the half-second wait.
			int Idx = UnityEngine.Random.Range(0, m_FireWorkEffect.Length);

			GameObject effect = GameObjGenerator.Instance.GenerateEffect(m_FireWorkEffect[Idx], point.transform.position, Vector3.zero);

			if (effect == null)
				continue;

			// The effect is moved to the GameUI layer so it renders with the result UI.
			GameUtil.SetGameObjectLayer(effect, LayerMask.NameToLayer("GameUI"));
			GameObjGenerator.Instance.SetParticleRender(effect);

			yield return new WaitForSeconds(0.5f);
		}

		m_NewRecordAni.gameObject.SetActive(true);
		m_NewRecordAni.Play();
	}

	void ResultAnimation()
	{
		PKT_FinishUnlimitedResult result = (PKT_FinishUnlimitedResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnlimitedResult);
		GameObject ResultEffect = GameObjGenerator.Instance.GenerateEffect(ResultEffectName, Vector3.zero, Vector3.zero);
		// If the effect cannot be created, nothing is shown and the summary is not filled from
		// here.
		if (ResultEffect == null)
			return;
        ResultEffect.transform.parent = this.transform;
		ResultEffect.transform.localScale = Vector3.one;
		ResultEffect.transform.localPosition = Vector3.zero;

		QuestResultAnimation animation = ResultEffect.GetComponentInChildren<QuestResultAnimation>();
		string title = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNLIMITED_RESULT_UI_REWARD_TITLE").text, result.TotalCount);
		// Only the first reward item is shown, together with the count from GetItemCount.
		int idx = result.ItemIndex[0];
		animation.InitSetUI(QuestResultAnimation.AnimationType.Type1, title, new object[] { idx, result.GetItemCount() });
	}

	void FinishSetUI()
	{
        PKT_FinishUnlimitedResult result = (PKT_FinishUnlimitedResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishUnlimitedResult);
        PKT_GetUnlimitedInfoResult Inforesult = (PKT_GetUnlimitedInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUnlimitedInfoResult);
        mUIGameUtil.LabelAnimation(m_achievement_ScoreLabel, 0, result.Point, 0.5f);
        mUIGameUtil.LabelAnimation(m_achievement_RoundLabel, 0, result.FinishRound, 0.5f);
        mUIGameUtil.LabelAnimation(m_RewardGoldLabel, 0, result.RewardGold, 0.5f);

		int MaxRound = 0;
		// The best round shown is the larger of the stored best and the round just finished.
		if(Inforesult.MaxRound < result.FinishRound)
		{
			MaxRound = result.FinishRound;
		}
		else
		{
			MaxRound = Inforesult.MaxRound;
		}
		// A rank of -1 shows "-", ranks 1 to 100 show the rank number, and any larger rank shows
		// the ratio as a percentage.
		if (result.TotalRanking == -1)
			m_CurrentRankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK").text, "-");
		else if (result.TotalRanking <= 100)
			m_CurrentRankLabel.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK").text, result.TotalRanking);
		else
			m_CurrentRankLabel.text = string.Format("{0}%", result.TotalRatio);

		if (result.IsSeasonClear)
			m_RankingUpDown.text = Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_SEASONCLEAR").text;
		else
		{
			// The old rank minus the new rank is positive when the player moved up: 50 to 42 gives
			// 8 with the rank-up text. An old rank of -1 gives 0 and hides the label.
			int RankDiff = Inforesult.Rank == -1 ? 0 : Inforesult.Rank - result.TotalRanking;
			if (RankDiff == 0)
			{
                m_RankingUpDown.gameObject.SetActive(false);
            }
			else if (RankDiff > 0)
			{
				m_RankingUpDown.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK_UP").text, Mathf.Abs(RankDiff));
			}
			else if (RankDiff < 0)
			{
				m_RankingUpDown.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PETBATTLE_RESULT_UI_RANK_DOWN").text, Mathf.Abs(RankDiff));
			}
			else
			{
				m_RankingUpDown.gameObject.SetActive(false);
			}
		}
        // The new rank and ratio are written into the info packet, so the info screen shows them
        // without fetching again.
        Inforesult.Rank = result.TotalRanking;
		Inforesult.RankRate = result.TotalRatio;

		m_MaxRoundLabel.text = string.Format(m_IngameStr[STRTYPE.UNLIMITED_RESULT_UI_MAX_ROUND], MaxRound);
		int MaxScore = 0;
		// The stored best score is replaced when the run's MaxPoint is equal or higher.
		if(Inforesult.MaxPoint > result.MaxPoint)
		{
			MaxScore = Inforesult.MaxPoint;
		}
		else
		{
			MaxScore = result.MaxPoint;
            Inforesult.MaxPoint = MaxScore;
        }

        m_MaxScoreLabel.text = string.Format(m_IngameStr[STRTYPE.UNLIMITED_RESULT_UI_MAX_POINT], MaxScore);

        m_JoinUnlimitedLabel.text = string.Format(m_IngameStr[STRTYPE.UNLIMITED_RESULT_UI_ACCUMLATE_COUNT], result.TotalCount);

        m_UpdateTitle.SetActive(false);
		m_NewRecordAni.gameObject.SetActive(false);
		// Fireworks play only when a best score exists and this run's score reaches it.
		if (result.MaxPoint != 0 && result.Point >= result.MaxPoint)
		{
			StartCoroutine("FireWork");
		}
	}

	void NextStep()
	{
		FinishSetUI();
	}

	void OnOK()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
	}

    void OnBtnReady()
    {
		IngamePlay.Instance.OnReturnBack(StateType.Game_UnlimitedInfoState);
    }

	void OnRetry()
	{
		// OnOK is passed as the callback, so the start path can return to the in-game state.
		PartyManager.Instance.UnlimitedStart(OnOK);
	}

	void OnBtnHome()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
	}
}
