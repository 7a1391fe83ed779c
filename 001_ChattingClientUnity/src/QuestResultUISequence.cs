/*
 * Runs the quest result window. On activation it reads the finish and start result packets, sets
 * the win or fail title and the next-stage button, and fills up to four character and pet panels.
 * On the first activation it also queues the presentation steps: effect, then optional unique-item
 * and bonus steps, then rewards, then bar animations. NextStep runs one queued step. Some steps
 * call NextStep themselves to chain, and others wait for an outside call such as the state's
 * PreAction. Once the bars finish, CheckAnim and WaitForMeter keep switching between meter and
 * experience views, and the button handlers choose the next quest and change state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Snapshot for one result panel. The constructor leaves the references null and the numbers zero.
/// </summary>
public class QuestFinishPreInfo
{
	//변경될 캐릭터 정보
	public CharacterDataInfo chardatainfo;
	
	public PetInfo pet;

	public int Level;

	public int Exp;

	public System.UInt64 Damage;
	
	public QuestFinishPreInfo()
	{
		chardatainfo = null;
		pet = null;
		Level = 0;
		Exp = 0;
		Damage = 0;
	}
}

public class QuestResultUISequence : GameSeqence
{
	//추가 보상 타입
	public enum ADDReward
	{
		NONE = 0,
		
		//최초 클리어 보상
		FIRST = 1,
		
		//침입 보상
		INTRUTION =2,
	}
	
	//보상 아이템들 리부트 타이틀
	public enum REWARD_TYPE
	{
		REWARD_1 = 0,
		
		REWARD_2	,
		
		REWARD_3	,
		
		REWARD_4	,
		
		REWARD_5	,
		
		MAX
	}

	private const string CHAR_INFO = "Resources/UI/GameSquence/Char_Info";

	/// <summary>
	/// Star threshold for an intrusion pet. At Star 5 or more the effect uses Type3, and at Star 4
	/// it uses Type2.
	/// </summary>
	private const int INTRUTION_PETSTAR = 5;  
	public GameObject m_InfosObj;
	
	//캐릭터 정보, 펫정보 Ui 스크립트
	private List<QuestResultCharacterInfo> m_CharacterInfos = new List<QuestResultCharacterInfo>();

	//퀘스트 결과창 animation 스크립트
	private QuestResultAnimation m_resultAnimation;
	public QuestResultAnimation ResultAnimation
	{
		get
		{
			return m_resultAnimation;
		}
	}
	
	//실패시 러이틀 틀 
	public GameObject m_FailTitle;
	
	//승리시 타이틀 틀 
	public GameObject m_WinRewardTitle;

	//게임 설명을 가기 위한 버튼
	public GameObject m_GameHelpBtn;

	//다음 스테이지 라벨
	public UILabel m_LabelStageGo;
	
	//다음 스테이지 버튼
	public GameObject m_NextButton;
	
	//보상표시 스크롤 뷰
	public QuestResultRewardItemScrollView m_RewardScrollView;
	
	private UIRepositionScript m_reposition;

	/// <summary>
	/// Presentation steps, filled in Initialize and consumed one by one by NextStep.
	/// </summary>
	Queue<Callback> m_AnimationCallBack = new Queue<Callback>();
	
	public void NextStep()
	{
		// An empty queue makes NextStep do nothing, so calls after the last step have no effect.
		if(m_AnimationCallBack.Count != 0)
			m_AnimationCallBack.Dequeue()();
	}

	private void Awake()
	{
		m_reposition = m_InfosObj.GetComponent<UIRepositionScript>();
		
		// Exactly four panels are built once. Initialize gives index 0 the character and the
		// others pets, and each panel reports completion through CheckAnim.
		for(int i=0;i<4;i++)
		{
			GameObject info = ResourceManager.Instance.RetrieveObject(CHAR_INFO);
			
			info = Object.Instantiate(info) as GameObject;
			
			GameUtil.SetGameObjectLayer(info, gameObject.layer);
			
			info.transform.parent = m_InfosObj.transform;
			info.transform.localPosition = Vector3.zero;
			
			QuestResultCharacterInfo script = info.GetComponent<QuestResultCharacterInfo>();
			
			script.QuestIndex = i;
			script.CheckAnimFunc = new QuestResultCharacterInfo.CheckAnimDelegate(CheckAnim);
			
			m_CharacterInfos.Add(script);
		}

		// Runs after all four panels are parented, so the layout includes them.
		m_reposition.Reposition();
	}

	void OnActivateWindow ()
	{
		Initialize();
	}
	
	//시작전 queue 이니셜라이징
	void Initialize()
	{
		PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);

		//클리어 했다면 승리 타이틀로 변경
		if(packet.IsQuestClear == true)
		{
			m_WinRewardTitle.SetActive(true);
			
			m_FailTitle.SetActive(false);
			
			// The line effect stays hidden on a win until SetAnimation turns it on. On a fail it
			// is not touched here.
			m_LineEffectObject.SetActive(false);
		}
		//패배시 보상 없음
		else
		{
			m_WinRewardTitle.SetActive(false);
			
			m_FailTitle.SetActive(true);
		}

		//승리에 따라 다음 스테이지 버튼이 나와준다.
		m_NextButton.gameObject.SetActive(IsNextStage());

		PKT_StartQuestResult startpacket = (PKT_StartQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult);
				
		for(int i=0;i<m_CharacterInfos.Count;i++ )
		{
			// Panels past the number of CurInfos are hidden. For example, with 2 entries, panels 2
			// and 3 are hidden.
			if( (startpacket.CurInfos.Count-1) < i)
			{
				m_CharacterInfos[i].gameObject.SetActive(false);
				continue;
			}

			QuestFinishPreInfo Curinfo = startpacket.CurInfos[i];

			if(i == 0)
			{
				m_CharacterInfos[i].Result(QuestResultCharacterInfo.TYPE.CHARACTER, Curinfo );
			}
			else
			{
				m_CharacterInfos[i].Result(QuestResultCharacterInfo.TYPE.PET, Curinfo );
			}
		}
		
		QuestResultUIState state = (QuestResultUIState)MyGameState;
		
		if(state.IsAnimation == false)
		{
			m_AnimationCallBack.Enqueue(new Callback( SetEffect ));
			
			// The unique-item and bonus steps are skipped in repeat play mode.
			if(!(RepeatQuestManager.Instance.PlayMode == true))
			{
				//유니크 아이템 조건 오픈되면 나온다.
				if(packet.GetOpenUniqueItemType() != (e_ItemType)(-1))
				{
					m_AnimationCallBack.Enqueue(new Callback( SetUniqueReward ));
				}
				
				//35층 클리어 보상
				if(packet.IsBonus() )
				{
					m_AnimationCallBack.Enqueue(new Callback( IngamePlay.Instance.GotoQuestResultFirstStage ));
				}
			}
			
			// SetReward ends with NextStep, so SetAnimation runs right after it. The full order is
			// effect, unique (optional), bonus (optional), reward, animation.
			m_AnimationCallBack.Enqueue(new Callback( SetReward ));
			m_AnimationCallBack.Enqueue(new Callback( SetAnimation ));
			
			state.IsAnimation = true;
		}
	}
	
	void SetUniqueReward()
	{
		PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);

		PKT_GetUserInfoResult getuserpacket = cPacketManager.Instance.GetUserInfoResult();
		
		int id = getuserpacket.GetLeaderCharacterDataInfo().GetUniqueID( packet.GetOpenUniqueItemType() );
		
		IngamePlay.Instance.GotoUIAnimation(UIAnimationState.Type.UNIQUE_UPGRADE, id);
	}
	
	//연출 애니매이션
	const string QuestResultEffectNames = "FX_QuestResult_01";

	/// <summary>
	/// Advances at once when neither the intrusion item nor the reward item is found in the table,
	/// or in repeat play mode. Otherwise it spawns the effect and does not advance, leaving that to
	/// another caller.
	/// </summary>
	void SetEffect()
	{
		PKT_FinishQuestResult packet = cPacketManager.Instance.Allocate<PKT_FinishQuestResult>((uint)ePacketID.PKT_FinishQuestResult);

		if( Table<ItemMasterTable, MasterItemsProperty>.GetProperty(packet.IntrusionItem.ItemIndex) == null
		   && Table<ItemMasterTable, MasterItemsProperty>.GetProperty(packet.RewardItem.ItemIndex) == null )
		{
			NextStep();
			return;
		}
		
		if( RepeatQuestManager.Instance.PlayMode == true )
		{
			NextStep();
			return ;
		}

		// Type1 when there is no intrusion item. Type4 for an intrusion item with no reward item.
		// Type3 for an intrusion pet at or above the star threshold. Type2 for any other intrusion
		// item.
		QuestResultAnimation.AnimationType type = QuestResultAnimation.AnimationType.Type1;

		if(packet.IntrusionItem.ItemIndex == 0)
		{
			type = QuestResultAnimation.AnimationType.Type1;
		}
		else
		{
			MasterItemsProperty prop = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(packet.IntrusionItem.ItemIndex);

			if(packet.RewardItem.ItemIndex == 0)
			{
				type = QuestResultAnimation.AnimationType.Type4;
			}
			else if(prop.ItemType == (int)e_ItemType.PET_ITEM)
			{
				PetProperty petprop = Table<PetTable, PetProperty>.GetProperty(packet.IntrusionItem.ItemIndex);

				if(petprop.Star >= INTRUTION_PETSTAR)
					type = QuestResultAnimation.AnimationType.Type3;
				else
					type = QuestResultAnimation.AnimationType.Type2;
			}
			else
			{
				type = QuestResultAnimation.AnimationType.Type2;
			}
		}

		GameObject obj =  GameObjGenerator.Instance.GenerateUIEffect(QuestResultEffectNames, Vector3.zero, Vector3.zero);

		// If the effect cannot be generated, the method returns without advancing the queue, and
		// m_resultAnimation keeps its previous value.
		if(obj == null)
			return;
		
		obj.transform.parent = transform;
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = Vector3.zero;
				
		// Kept so the state's back button can close this animation.
		m_resultAnimation = obj.GetComponentInChildren<QuestResultAnimation>();
		
		m_resultAnimation.InitSetUI( type);		
	}
	
	//리워드 보여주는데
	void SetReward()
	{
		PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);
		
		//보상 아이템

		for(REWARD_TYPE rewardtype = REWARD_TYPE.REWARD_1; rewardtype <REWARD_TYPE.MAX; rewardtype++ )
		{
			MasterItemsProperty prop = null;
			
			int count = 0;

			bool IsIntrution = false;
			
			switch(rewardtype)
			{
				//침입 보상
			case REWARD_TYPE.REWARD_1:
			{
				if(packet.IntrusionItem.ItemIndex == 0)
					continue;

				prop = Table<ItemMasterTable,MasterItemsProperty>.GetProperty( packet.IntrusionItem.ItemIndex );
				count = packet.IntrusionItem.ItemCount;
					
				IsIntrution = true;
				
				break;
			}

			case REWARD_TYPE.REWARD_2:
				{
					if(packet.IsRewardItem() == true )
					{
						prop = Table<ItemMasterTable,MasterItemsProperty>.GetProperty( packet.RewardItem.ItemIndex );
						count = packet.RewardItem.ItemCount;
					}
					break;
				}

			//일단 막아놈
			case REWARD_TYPE.REWARD_3:
				break;

			case REWARD_TYPE.REWARD_4:
				{
					if(packet.RewardGold > 0 )
					{
						// Gold has no item id of its own, so the first COIN-type table entry
						// supplies its icon and name, and the packet supplies the amount.
						prop = Table<ItemMasterTable,MasterItemsProperty>.TableList.Find( rx=>
                   			rx.ItemType == (int)e_ItemType.COIN
						);
						count = packet.RewardGold ;
						
					}
					break;
				}
			case REWARD_TYPE.REWARD_5:
				{
					if(packet.RewardFriendHeart > 0 )
					{
						prop = Table<ItemMasterTable,MasterItemsProperty>.TableList.Find( rx=>
                   			rx.ItemType == (int)e_ItemType.FRIEND_POINT
						);
						
						count = packet.RewardFriendHeart ;
						
					}
					break;
				}				
			}
			
			if(prop == null)
			{
				continue;
			}
			
			QuestResultRewardItem.QuestResultReward reward = new QuestResultRewardItem.QuestResultReward();
			
			reward.m_Property = prop;
			reward.m_ItemCount = count;
			
			reward.SetSortType(IsIntrution);

			// If a row of the same item type already exists and the type is coin or gem, the
			// counts are summed. For example, gold 100 plus another coin 50 gives one row of 150.
			// Duplicates of other types each get their own row.
			if(m_RewardScrollView.RewardItems.Exists( rx => rx.m_Property.ItemType == reward.m_Property.ItemType) == true)
			{
				//돈 보석 경우 합쳐준다.
				if(reward.m_Property.ItemType == (int)e_ItemType.COIN || reward.m_Property.ItemType == (int)e_ItemType.GEM )
				{
					QuestResultRewardItem.QuestResultReward existreward = m_RewardScrollView.RewardItems.Find( rx => rx.m_Property.ItemType == reward.m_Property.ItemType);
					
					existreward.m_ItemCount += reward.m_ItemCount;
					continue;
				}
			}

			m_RewardScrollView.RewardItems.Add (reward);
		}
		
		//분류된 아이템을 정렬
		m_RewardScrollView.RewardItems.Sort (delegate (QuestResultRewardItem.QuestResultReward x, QuestResultRewardItem.QuestResultReward y) {
			return x.m_SortType.CompareTo(y.m_SortType);	
		}); 
		
		// Called after sorting so the rows bind in sorted order.
		m_RewardScrollView.Initialize();

		NextStep();
	}
	
	//다음으로 가는 버튼 나타낸다.
	bool IsNextStage()
	{
		PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);

		int orderid =  QuestManager.Instance.selectedquest.ID;
		
		int nextid = QuestTable.GetNextStage( orderid );

		if( packet.IsQuestClear == true )
		{
			if( QuestTable.GetStageLevel( orderid ) != QuestTable.GetStageLevel( nextid ) )
			{
				m_LabelStageGo.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_NEXTLEVEL").text;
			}
			else if(QuestTable.GetTheme( orderid ) != QuestTable.GetTheme( nextid ))
			{
				m_LabelStageGo.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_NEXTTHEME").text;
			}
			else if(QuestTable.GetStage(false, orderid ) != QuestTable.GetStage( false,nextid ))
			{
				m_LabelStageGo.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_NEXTSTAGE").text;
			}
			else
			{ 
				return false;
			}

			QuestProperty prop = Table<QuestTable,QuestProperty>.GetProperty( QuestTable.GetNextStage( orderid ) );

			//보스라면 다음 스테이지 버튼 없앤다.
			if(prop.QUEST_TYPE == 1)
			{
				return false;
			}
		}
		else //이전 스테이지로 가는 변수
		{
			// For example, quest 21 gives 21 % 10 == 1, so no button is shown. Quest 23 gets the
			// previous-stage label.
			if( orderid%10 == 1 )
				return false;

			m_LabelStageGo.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_RESULT_PRESTAGE").text;
		}

		return true;	
	}

	void SetAnimation()
	{
		PKT_StartQuestResult packet = (PKT_StartQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult);
		
		for(int i=0;i<m_CharacterInfos.Count;i++ )
		{
			if( (packet.CurInfos.Count-1) < i)
			{
				m_CharacterInfos[i].gameObject.SetActive(false);
				continue;
			}

			m_CharacterInfos[i].StartAnimation();
		}
		
		m_LineEffectObject.SetActive(true);
		
		// Experience is applied to the packet data here, after the panel animations have been
		// started.
		packet.UpdateExp();
		
		// Passing METER returns EXP, so after this the stored mode is EXP and the label shows the
		// EXP text.
		m_ToggleType = SetToggle(ToggleType.METER);
	}

	public GameObject m_LineEffectObject;

	public enum ToggleType
	{
		EXP=0,
		
		METER,
		
		MAX
	}
	
	ToggleType m_ToggleType;
	public UILabel	m_ToggleLabel;

	/// <summary>
	/// Flips the mode. It returns the opposite of its argument and sets the label to the text of
	/// the mode it returns; for example, EXP yields METER with the METER text. Any other value
	/// returns EXP and leaves the label unchanged.
	/// </summary>
	ToggleType SetToggle(ToggleType type)
	{
		if(type == ToggleType.EXP)
		{
			m_ToggleLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUESTRESULT_UI_METER").text;
			
			return ToggleType.METER;
		}
		else if(type == ToggleType.METER)
		{
			m_ToggleLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUESTRESULT_UI_EXP").text;
			
			return ToggleType.EXP;
		}

		return ToggleType.EXP;

	}
	
	void OnBtnMeter()
	{
		// Cancels any pending WaitForMeter before switching, so only one switch runs at a time.
		StopAllCoroutines();

		m_ToggleType = SetToggle(m_ToggleType);

		// Resets the completion count so CheckAnim waits for every panel's board animation again.
		m_checkCount = 0;
		
		PKT_StartQuestResult packet = (PKT_StartQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult);
		
		for(int i=0;i<m_CharacterInfos.Count;i++ )
		{
			if( (packet.CurInfos.Count-1) < i)
			{
				m_CharacterInfos[i].gameObject.SetActive(false);
				continue;
			}

			m_CharacterInfos[i].StartBoardAnim(m_ToggleType);
		}
	}
	
	/// <summary>
	/// Counts panel completion callbacks. It is reset only in OnBtnMeter.
	/// </summary>
	int m_checkCount = 0;

	void CheckAnim()
	{
		m_checkCount++;
		
		PKT_StartQuestResult packet = (PKT_StartQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_StartQuestResult);
		
		// Only the callback that brings the count to CurInfos.Count schedules the switch. With 3
		// entries, the third callback does it.
		if(m_checkCount != packet.CurInfos.Count)
			return;
		
		// Stopping by name before starting keeps at most one WaitForMeter pending.
		StopCoroutine("WaitForMeter");
		StartCoroutine("WaitForMeter");
	}
	
	IEnumerator WaitForMeter()
	{
		yield return new WaitForSeconds(0.1f);

		// OnBtnMeter resets the count and restarts the boards, so the views keep alternating as
		// long as every panel keeps reporting.
		OnBtnMeter();
	}

	void OnBtnGameTip()
	{
		UIPopupGameTip popup = WindowManager.Instance.Modalbase.GetModalList<UIPopupGameTip>(ModalType.ModalType_GameTip);

		if(popup == null)
		{
			return ;
		}

		WindowManager.Instance.DoModal(ModalType.ModalType_GameTip);

		popup.Setting();
	}
	
	//다음으로 버튼
	void OnBtnHome()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_ingame);
	}
	
	//리트라이 버튼
	void OnBtnRetry()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_partyui2state);

	}
	
	//다음 스테이지 OnBtnNextStage
	void OnBtnNextStage()
	{
		PKT_FinishQuestResult packet = (PKT_FinishQuestResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishQuestResult);
		
		int orderid =  QuestManager.Instance.selectedquest.ID;
		int nextid = 0;

		if(packet.IsQuestClear == true)
		{
			nextid = QuestTable.GetNextStage( orderid );
		}
		else
		{
			// After a failure, the target is the previous quest id unless orderid modulo MAX_STAGE
			// is 1; in that case nextid stays 0.
			if( !packet.IsQuestClear &&  orderid%(int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.MAX_STAGE) != 1 )
				nextid = orderid-1;
		}
				
		// Both the selected quest and LastQuest are set before returning to the party state.
		QuestManager.Instance.selectedquest = Table<QuestTable,QuestProperty>.GetProperty( nextid );
		QuestManager.Instance.LastQuest = Table<QuestTable,QuestProperty>.GetProperty (nextid);

		IngamePlay.Instance.OnReturnBack(StateType.Game_partyui2state);
	}
	
	//상점 버튼
	void OnBtnShop()
	{
		WorldManager.Instance.BattleField = WorldManager.BattleMod.BattleMod_None;

		IngamePlay.Instance.GotoShop();

		// The result state hid the top panel, so the shop path shows it again and enables its
		// camera.
		TopinfoPanel.Instance.gameObject.SetActive(true);
		TopinfoPanel.Instance.TopInfoUICamera.enabled = true;
		
		TopinfoPanel.Instance.ResetSubWindow();
	}
	
	//스테이지 버튼
	void OnBtnStageSelect()
	{
		IngamePlay.Instance.OnReturnBack(StateType.Game_StageSelectUIState);
	}
}
