/*
 * Result window for an intrusion kill. On activation it hides the reward parent and every reward
 * item, then starts the "SetItem" coroutine by name. The back button returns through
 * IngamePlay.GameReturnBack.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestResultIntrusionKillSequence : GameSeqence
{
    public GameObject m_RewardParent;
    public GameObject m_BGParticle;

    public List<QuestResultRewardItem> m_RewardItems = new List<QuestResultRewardItem>();

    void Awake()
    {
    }

    void OnActivateWindow()
    {
        m_RewardParent.SetActive(false);

        foreach (QuestResultRewardItem obj in m_RewardItems)
        {
            obj.gameObject.SetActive(false);
        }

        StartCoroutine("SetItem");
    }

    void OnBtnBack()
    {
        IngamePlay.Instance.GameReturnBack();
    }
}
