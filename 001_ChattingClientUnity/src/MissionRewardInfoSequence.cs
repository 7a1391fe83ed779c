/*
 * Shows the rewards from the take-reward result packet when the window activates: one icon and one
 * text line per reward entry, up to the number of icon sprites. The icons are then centred in a
 * row. The back button returns to the previous game screen.
 */
using UnityEngine;

public class MissionRewardInfoSequence : GameSeqence
{
	// Use this for initialization
	void Awake ()
	{
		// All icons start hidden. SetIconUI hides them again before filling, so a shorter reward
		// list leaves no stale icons.
		DisableItem();
	}
	
	void Start ()
	{
	}
	
	private const int MaxReward = 3;

	public UILabel m_RewardDec;

	public UISprite[] arryObjIcon;

	public GameObject parentObj;

	void OnActivateWindow()
	{
		SetIconUI();
	}

	void DisableItem()
	{
		for(int i = 0; i < arryObjIcon.Length; i++)
		{
			arryObjIcon[i].gameObject.SetActive(false);
		}
	}

	void SetIconUI()
	{
		DisableItem();

		PKT_TakeAchieveRewardResult ack = (PKT_TakeAchieveRewardResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_TakeAchieveRewardResult);
		
		string strTemp = string.Empty;
		int count = 0;
		// Each reward entry fills the next icon and adds a line formatted from its message-table
		// string with the reward amount. The loop stops once every icon is used, and dictionary
		// key order decides which rewards get icons.
		foreach(var key in ack.RewardDic.Keys)
		{
			if(count == arryObjIcon.Length)
			{
				break;
			}

			//보상 아이콘
			arryObjIcon[count].spriteName = MissionTable.GetRewardSprite(key);
			arryObjIcon[count].gameObject.SetActive(true);

			//보상 스트링
			if(count > 0)
			{
				strTemp += "\n";
			}
			strTemp += string.Format(Table<InGameMessageTable, GameMessage>.GetProperty(MissionTable.GetRewardString(key)).text,
			                         ack.RewardDic[key]);

			count++;
		}

		//최대 아이템 표시 갯수보다 받은 갯수가 많으면.
		if(ack.RewardDic.Count > arryObjIcon.Length)
		{
			// Rewards beyond the icon count get one summary line with the overflow count. For
			// example, 5 rewards with 3 icons show 3 lines plus a line for 2.
			strTemp += "\n";
			strTemp += string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("ACTIVITY_REWARD").text,
			                         ack.RewardDic.Count - arryObjIcon.Length);
		}

		m_RewardDec.text = strTemp;

		//리스트 정렬.
		GameUtil.UIReposition(parentObj.transform, GameUtil.UISortType.ROWCENTER, new Vector3(30,0,0), true);
	}

	void OnDeactivateWindow()
	{}

	void OnBtnBack()
	{
		IngamePlay.Instance.GameReturnBack();
	}
}
