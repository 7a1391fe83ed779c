/*
 * Draws one mission row for the scroll view. Init stores the entry, derives a display state from
 * the reward and completion flags, then fills the labels, slider and reward icon. The claim button
 * sends this row's mission ID only in the Complete state.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionSlot : MonoBehaviour
{
	// Use this for initialization
	public void Init(MissionItemInfo info)
	{
		// The ID list is cleared first because Init can run again for another entry, and SettingUI
		// adds the current ID each time.
		m_ListID.Clear();
		m_Info = info;
		m_Property = info.m_Property;
		
		SetState();
		SettingUI();
	}

	private void SettingUI()
	{
		if(m_MissionState == MISSION_STATE.Complete)
		{
			m_ObjComplete.SetActive(true);
			m_ObjAleadyComplete.SetActive(false);
			m_ObjIng.SetActive(false);
		}
		else if(m_MissionState == MISSION_STATE.Progress)
		{
			m_ObjComplete.SetActive(false);
			m_ObjAleadyComplete.SetActive(false);
			m_ObjIng.SetActive(true);
		}
		else if(m_MissionState == MISSION_STATE.End)
		{
			m_ObjComplete.SetActive(false);
			m_ObjAleadyComplete.SetActive(true);
			m_ObjIng.SetActive(false);
		}

		//타입
		m_TypeIcon.spriteName = MissionTable.GetTypeSprite(m_Property.TabType);
		m_TypeName.text		  = MissionTable.GetTypeName(m_Property.TabType);
		
		//타이틀
		m_Title.text = m_Property.Title;
		// Fill ratio is count over MaxCount. For example, 3 of 10 gives 0.3 and the label "3 /
		// 10".
		float tempValue = (float)m_Info.m_Count / (float)m_Property.MaxCount;
		m_Slider.value = tempValue;

		m_SliderLabel.text = string.Format("{0} / {1}", m_Info.m_Count, m_Property.MaxCount);

		//컨텐츠		
		m_Content.text = string.Format("{0}", m_Property.Content);
		
		//리워드
		m_RewardIcon.spriteName = MissionTable.GetRewardSprite(m_Property.RewardType);
		m_RewardCnt.text = string.Format("{0}", m_Property.RewardCount);

		//보상 버튼에 넘길 값 추가.
		m_ListID.Add(m_Property.ID);
	}
	
	void SetState()
	{
		//받은 상태인 경우.
		if(m_Info.m_IsGetReward)
		{
			// Priority order: a taken reward gives End, then claimable gives Complete, then a
			// count below MaxCount gives Progress.
			m_MissionState = MISSION_STATE.End;
		}
		//그외.
		else
		{
			//완료상태
			if(m_Info.m_IsComplete)
			{
				m_MissionState = MISSION_STATE.Complete;
			}
			//않됨
			else
			{
				if(m_Info.m_Count < m_Property.MaxCount)
				{
					m_MissionState = MISSION_STATE.Progress;
				}
			}
		}
	}
	
	void OnBtnSendGetReward()
	{
		//쓰는 버튼.
		if(m_MissionState == MISSION_STATE.Complete)
		{
			// m_ListID holds only this row's ID, so the request claims a single mission.
			cLinkManager.Instance.SendTakeAchieveReward(m_ListID);
		}
	}

	public UISprite 			m_TypeIcon;
	public UILabel 				m_TypeName;

	public UISprite				m_RewardIcon;

	public UILabel				m_Title;

	public UILabel				m_Content;

	public UILabel				m_RewardCnt;

	MissionItemInfo 			m_Info;
	MissionProperty 			m_Property;
	MISSION_STATE				m_MissionState;	
	List<int>					m_ListID = new List<int>();

	public GameObject			m_ObjAleadyComplete;
	public GameObject 			m_ObjComplete;
	public GameObject 			m_ObjIng;

	public UISlider 			m_Slider;
	public UILabel				m_SliderLabel;
}
