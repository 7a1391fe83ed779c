/*
 * Keeps per-product popup counters for each table row whose Smart_Reflesh is 1, and stores each
 * counter in PlayerPrefs under a key made of the Market_ID and a suffix from m_Key. Awake fills
 * m_Key, then LoadPlayerPrefs rebuilds m_EventList, picks the repurchase candidate m_OldBuyEvent
 * and schedules ResetDayCheck for midnight. CheckSmatPopupEvent counts game actions per row and
 * passes a row that reaches its Action_Count to SetInfo, which opens the popup. After a purchase,
 * SuccessBuyItem relies on m_PopupEvent still holding the bought row and may queue a delayed
 * re-check.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class SmartPopupManager : SingletonMonoBehaviour<SmartPopupManager>
{
	private const int DAY_TOTAL_SEC = 86400;		// 24Hour
	private const int THIRTY_DAY = 30;
	private const float INVOKE_TIME = 0.5f;

	/// <summary>
	/// The members up to BuyItem are compared as integers with the table's Action_Type, and every
	/// member indexes m_Key. Inserting or reordering members therefore changes both stored key
	/// names and which rows an action matches.
	/// </summary>
	public enum ActionType
	{
		None =0,			// 없음
		FirstLogin,			// 최초 로그인
		MacroQuest,			// 매크로 퀘 실행
		GetPetStar,			// 펫 승급
		GetShopPet,			// 펫 입수
		ClickShopBtn,		// 샵 버튼 클릭
		Payment,
		BuyItem,			// 아이템 구매
		EventCount,
		BuyCount,
		DayCheck,
		LastBuyTime,
		LastViewTime,
		BuyAbleTime,
		LastDayTime,
		OldBuyItem,						//2014-11-3 이전 패키지 아이템 저장용(재설치 대비)
		OldPlayerID,					//2014-11-3 이전 패키지 TRACKING_ID
		Max,
	};
	
	[System.Serializable]
	public class PopupEvent
	{
		public int nEventCount;				// 이벤트 진행 횟수
		public int nLastBuyItem;			// 이전 구매 아이템 -> 구분을 위함. 주의! 수정 할 경우 1 ~ 6까지 번호 아이템만
		public int nBuyCount;				// 구매횟수 
		public int nDayCheck;				// 1Day 체크
		/// <summary>
		/// These times hold DateTime.ToBinary values, and 0 means never set, which the checks below
		/// read as not bought.
		/// </summary>
		public long lastBuyTime;			// 최근 구매 시간
		public long lastViewTime;			// 최근 보여준 시간
		public long BuyAbleTime;			// 다시 구입 가능 시간
		public SmartPopupProperty Property;

		/// <summary>
		/// Changes memory only and sets BuyAbleTime to now rather than 0; both callers write
		/// storage themselves.
		/// </summary>
		public void Reset()
		{
			nEventCount = 0;				// 이벤트 진행 횟수
			nLastBuyItem = 0;				// 이전 구매 아이템 -> 구분을 위함. 주의! 수정 할 경우 1 ~ 6까지 번호 아이템만
			nBuyCount = 0;					// 구매횟수	
			nDayCheck = 0;					// 1Day 체크
			lastBuyTime = 0;				// 최근 구매 시간
			lastViewTime = 0;				// 최근 보여준 시간
			BuyAbleTime = DateTime.Now.ToBinary();	// 다시 구입 가능 시간
		}
	}

	public enum KeyType
	{
		Max = 0,
	}

	/// <summary>
	/// Holds one suffix per ActionType, and the None slot stays null. EventCount through
	/// BuyAbleTime are only used behind a Market_ID prefix.
	/// </summary>
	string                                  [] m_Key                        = new string[(int)ActionType.Max];		// 키값들
	/// <summary>
	/// Both the key and the value go through this instance on every read and write, so an entry can
	/// only be found again through it.
	/// </summary>
	ENG_Encryption                          m_cryption                      = new ENG_Encryption("62306084");
	List<SmartPopupManager.PopupEvent>	    m_EventList                     = new List<SmartPopupManager.PopupEvent>();				// 스마트 팝업 리스트
	/// <summary>
	/// Holds the row last chosen by SetInfo, SelectTreeItem or BuySelectItem(int). SuccessBuyItem
	/// and InvokeCheckSmatPopupEvent read it without a null check.
	/// </summary>
	SmartPopupManager.PopupEvent			m_PopupEvent;															// 해당 이벤트
	/// <summary>
	/// Its Market_ID is stored under the OldBuyItem key so that LoadPlayerPrefs can restore it.
	/// </summary>
	SmartPopupManager.PopupEvent			m_OldBuyEvent;															// 이전 이벤트 (재구입)
	string                                  m_strOldBuyItem                 = string.Format("sp_OldBuyItem");

	public List<SmartPopupManager.PopupEvent> EventList { get { return m_EventList; } }

	public PopupEvent SelectPopupEvent { get { return m_PopupEvent; } }

	public PopupEvent OldBuyEvent { get { return m_OldBuyEvent; } }

	public bool ISTestCode;																							// 테스트 코드 체크
	long m_LastDay;
	long m_CurDay;
	

	void Awake()
	{
		m_Key[(int)ActionType.FirstLogin]		= string.Format("sp_FirstLogin");
		m_Key[(int)ActionType.MacroQuest] 		= string.Format("sp_MacroQuest");
		m_Key[(int)ActionType.GetPetStar] 		= string.Format("sp_GetPetStar");
		m_Key[(int)ActionType.GetShopPet] 		= string.Format("sp_GetShopPet");
		m_Key[(int)ActionType.ClickShopBtn] 	= string.Format("sp_ClickShopBtn");
		m_Key[(int)ActionType.Payment] 			= string.Format("sp_Payment");
		m_Key[(int)ActionType.BuyItem] 			= string.Format("sp_BuyItem");
		m_Key[(int)ActionType.EventCount] 		= string.Format("sp_EventCount");
		m_Key[(int)ActionType.BuyCount] 		= string.Format("sp_BuyCount");
		m_Key[(int)ActionType.DayCheck] 		= string.Format("sp_BuyCheck");
		m_Key[(int)ActionType.LastBuyTime] 		= string.Format("sp_LastBuyTime");
		m_Key[(int)ActionType.LastViewTime] 	= string.Format("sp_LastViewTime");
		m_Key[(int)ActionType.BuyAbleTime] 		= string.Format("sp_BuyAbleTime");
		m_Key[(int)ActionType.LastDayTime] 		= string.Format("sp_LastDayTime");
		m_Key[(int)ActionType.OldBuyItem] 		= string.Format("sp_OldBuyItem");
		m_Key[(int)ActionType.OldPlayerID] 		= string.Format("sp_OldPlayerID");

		// Must follow the m_Key assignments, because every key is built from them.
		LoadPlayerPrefs();
	}

	// 플레이어 프리펩 불러오기
	public void LoadPlayerPrefs()
	{
		// The list is emptied first so that a second call, such as from ResetTestCode, adds no
		// duplicate rows.
		m_EventList.Clear();

		// 2014-11-3	다른 타입의 기기로 기록이 로드 되었을때 저장된 기록 초기화
		string strOldPlayerID = GetValueStr(m_Key[(int)ActionType.OldPlayerID]);
		// A stored ID that differs from the current player's wipes all records. On a first run
		// nothing is stored yet, so the ID is simply written below.
		if (!string.IsNullOrEmpty(strOldPlayerID))
		{	
			if (PlatformHelper.Instance.GetPlayerID().CompareTo(strOldPlayerID) != 0)
			{
				SmartRecordClear();
			}
		}

		SetValueStr(m_Key[(int)ActionType.OldPlayerID], PlatformHelper.Instance.GetPlayerID());
		// end

		foreach(SmartPopupProperty pProperty in Table<SmartPopupTable, SmartPopupProperty>.TableList)
		{
			// Market_ID 12, for example, reads its event count from the text 12sp_EventCount
			// before encryption.
			if(1 == pProperty.Smart_Reflesh)
			{
				PopupEvent pEvent = new PopupEvent();
				pEvent.Property	= pProperty;
				pEvent.nEventCount = GetValueInt(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.EventCount]);
				pEvent.nBuyCount = GetValueInt(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.BuyCount]);
				pEvent.nDayCheck = GetValueInt(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.DayCheck]);
				pEvent.lastBuyTime = GetValueLong(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.LastBuyTime]);
				pEvent.lastViewTime = GetValueLong(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.LastViewTime]);
				pEvent.BuyAbleTime = GetValueLong(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.BuyAbleTime]);
				m_EventList.Add(pEvent);
			}
		}

		// 이전 구매 아이템 체크
		int nOldBuyItem = GetValueInt(m_Key[(int)ActionType.OldBuyItem]);
		// A stored 0 or an unloaded Market_ID leaves this null, which falls through to the server
		// purchase data.
		m_OldBuyEvent = m_EventList.Find(x => x.Property.Market_ID == nOldBuyItem);
		
		// 2014-11-3  이전 패키지 체크 (RePurchase 비교)
		if(null == m_OldBuyEvent)
		{
			if ( 0 != cPacketManager.Instance.GetUserInfoResult().UserInfoPurchase.lastPakageId)
			{
				long lastPackageTime = cPacketManager.Instance.GetUserInfoResult().UserInfoPurchase.lastPakageUpdateTime;
				// With updateTime 300000, BuyAbleTime becomes now plus 300000 minus 259200, that
				// is 40800 seconds.
				long updateTime = lastPackageTime / 1000;

				if( updateTime > 0 )
				{
					m_OldBuyEvent = m_EventList.Find(x => x.Property.Market_ID == cPacketManager.Instance.GetUserInfoResult().UserInfoPurchase.lastPakageId);
					if(null != m_OldBuyEvent)
					{
						long Remainder = updateTime - 259200;
						m_OldBuyEvent.BuyAbleTime = DateTime.Now.AddSeconds(Remainder).ToBinary();
						// Storing the item and its BuyAbleTime lets the next load find it at the
						// Find above.
						SetValueInt(m_Key[(int)ActionType.OldBuyItem], m_OldBuyEvent.Property.Market_ID);
						SetValueLong(m_OldBuyEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyAbleTime], m_OldBuyEvent.BuyAbleTime);
					}
				}

				if(null != m_OldBuyEvent)
				{
					int nFirstLogin = GetValueInt(m_Key[(int)ActionType.FirstLogin]);
					SetValueInt(m_Key[(int)ActionType.FirstLogin], ++nFirstLogin); // 2015-12-11 기존 유저인 경우, 해당 아이템이 처음 뜨지 않게 플레그 설정
				}
			}
		}
		// end

		// 체크 Day Time
		m_LastDay = GetValueLong(m_Key[(int)ActionType.LastDayTime]);
		// A missing LastDayTime counts as today. If the stored date is today, the reset waits
		// until midnight: at 18:00, 86400 minus 64800 gives 21600 seconds. Otherwise the reset
		// runs at once and schedules itself.
		if (m_LastDay == 0) {
			m_LastDay = DateTime.Now.ToBinary();
		}
		m_CurDay = DateTime.Now.ToBinary();
		if (DateTime.FromBinary(m_LastDay).Date == DateTime.Now.Date) {
			double nSec = DAY_TOTAL_SEC - DateTime.Now.TimeOfDay.TotalSeconds;
			Invoke("ResetDayCheck", (float)nSec);
		} else {
			ResetDayCheck();
		}
		SetValueLong(m_Key[(int)ActionType.LastDayTime], m_CurDay);
	}


	public void SmartRecordClear()
	{
		// Ints and longs are both stored as decimal text, so LastDayTime written here as an int
		// still reads back as 0 through GetValueLong.
		SetValueInt(m_Key[(int)ActionType.FirstLogin], 0);
		SetValueInt(m_Key[(int)ActionType.MacroQuest], 0);
		SetValueInt(m_Key[(int)ActionType.GetPetStar], 0);
		SetValueInt(m_Key[(int)ActionType.GetShopPet], 0);
		SetValueInt(m_Key[(int)ActionType.ClickShopBtn], 0);
		SetValueInt(m_Key[(int)ActionType.Payment], 0);
		SetValueInt(m_Key[(int)ActionType.BuyItem], 0);
		SetValueInt(m_Key[(int)ActionType.LastDayTime], 0);
		SetValueInt(m_Key[(int)ActionType.OldBuyItem], 0);
		// Covers every table row, including rows not loaded into m_EventList.
		foreach(SmartPopupProperty pProperty in Table<SmartPopupTable, SmartPopupProperty>.TableList)
		{
			SetValueInt(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.EventCount], 0);
			SetValueInt(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.BuyCount], 0);
			SetValueInt(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.DayCheck], 0);
			SetValueLong(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.LastBuyTime], 0);
			SetValueLong(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.LastViewTime], 0);
			SetValueLong(pProperty.Market_ID.ToString() + m_Key[(int)ActionType.BuyAbleTime], 0);
		}
	}

	// 스마트 팝업 리턴 정리
	public void SmartReturnClear(int nGroupID)
	{
		// Only the first event with this Group_ID is reset, and other rows in the group keep their
		// counters.
		PopupEvent pEvent = m_EventList.Find(x => x.Property.Group_ID == nGroupID);
		if(null != pEvent)
		{
			pEvent.Reset();
			SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.EventCount], 0);
			SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyCount], 0);
			SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.DayCheck], 0);
			SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.LastBuyTime], 0);
			SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.LastViewTime], 0);
			SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyAbleTime], 0);
		}
	}

	public void SmartReturnClear(PopupEvent pEvent)
	{
		if (null != pEvent)
		{
			pEvent.Reset();
			SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.EventCount], 0);
			SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyCount], 0);
			SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.DayCheck], 0);
			SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.LastBuyTime], 0);
			SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.LastViewTime], 0);
			SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyAbleTime], 0);
		}
	}

	// 테스트 코드로 초기화
	public void ResetTestCode()
	{
		// Then wipes all records and rebuilds the list from the cleared storage.
		SingletonMonoBehaviour<SmartPopupManager>.Instance.ISTestCode = true;
		SmartRecordClear();
		LoadPlayerPrefs();
	}

	// 1일 초기화 작업
	void ResetDayCheck()
	{
		// Runs through Invoke by method name, so renaming it stops the daily cycle.
		foreach(PopupEvent pEvent in m_EventList)
		{
			// 구매된 경우가 아닌 경우 
			if (0 == pEvent.lastBuyTime)
			{
				// Only never-bought rows restart their count each day; bought rows keep counting.
				pEvent.nEventCount = 0;	
				SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.EventCount], pEvent.nEventCount);			// 하루 체크
			}
			pEvent.nDayCheck = 0;		// 초기화
			SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.DayCheck], pEvent.nDayCheck);			// 하루 체크

			// Action_Type 1 rows also lose their purchase history when IsSmartPopupThirtyDays
			// returns false.
			if (1 == pEvent.Property.Action_Type 
			    && false == cPacketManager.Instance.GetUserInfoResult().IsSmartPopupThirtyDays())
			{
 				pEvent.nEventCount = 0;
 				pEvent.nBuyCount = 0;
				pEvent.lastBuyTime = 0;
 				SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyCount], pEvent.nBuyCount);
				SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.LastBuyTime], pEvent.lastBuyTime);
			}
		}

		double nSec = DAY_TOTAL_SEC - DateTime.Now.TimeOfDay.TotalSeconds;
		Invoke("ResetDayCheck", (float)nSec);
	}

	// 스마트 팝업 체크
	public void CheckSmatPopupEvent(ActionType aType)
	{
		// Runs only when the CDN switch is 1 or test mode is on, and never during the tutorial.
		if (false == ISTestCode && 1 != LoadCDNConfigJSON.Instance.GetData().smartPopupOn)
		{
			return;
		}

		if(NewTutorialManager.Instance.isTutorial())
		{
			return;
		}

		// 재구입 다이얼로그
		if (ActionType.BuyItem != aType)
		{
			// BuyItem skips this block and goes straight to CheckOldBuyEvent, while FirstLogin
			// gets there only if no counted popup opens.
			PopupEvent pPopupInfo = null;
			// Every matching row counts the action, even after a winner is chosen. The first row
			// in table order that passes CheckDayCheck with a count exactly equal to Action_Count
			// wins, so with Action_Count 3 the third call can open it and the fourth cannot.
			List<PopupEvent> pList = m_EventList.FindAll(x => x.Property.Action_Type == (int)aType);
			foreach(PopupEvent pEvent in pList)
			{
				// Runs before counting so that a purchase thirty or more days old is cleared
				// before CheckDayCheck reads it.
				CheckBuyItemTime(pEvent);		// 구매 시간 체크
				++pEvent.nEventCount;			// 횟수 증가
				SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.EventCount], pEvent.nEventCount);

				if(CheckDayCheck(pEvent) && pEvent.Property.Action_Count == pEvent.nEventCount && null == pPopupInfo)
				{
					pPopupInfo = pEvent;
				}
			}

			// 이벤트 진행
			// 중복되는 이벤트가 있을경우 숫자가 낮은 순서부터 출력 
			if(null != pPopupInfo)
			{
				SetInfo(pPopupInfo);
				return;
			}
		}

		// 무료 30일 체크
		if(ActionType.FirstLogin == aType || ActionType.BuyItem == aType)
		{
			// 이전 패키지 이력이 있고 BuyCount가 0인경우
			CheckOldBuyEvent();
		}
	}

	// 이전 구입 아이템 체크 또한 3일 이내에만 출력
	public void CheckOldBuyEvent()
	{
		if (null == m_OldBuyEvent)
		{
			return;
		}
		
		// A BuyAbleTime in the future gives a negative difference. With BuyAbleTime an hour ago
		// and Group_Low_Time 7200, 3600 is below the limit and the popup opens.
		TimeSpan diff = DateTime.Now - DateTime.FromBinary(m_OldBuyEvent.BuyAbleTime);
		double nTotalTime = diff.TotalSeconds;

		// 이전 상품이 구매하지 않았고(최초 1회에 한함), 마감 시간 내에만 - 이전 구매 내역 리셋(구매한 내역이 없으니 리셋이 필요 없음)
		if(0 == m_OldBuyEvent.nBuyCount && nTotalTime < m_OldBuyEvent.Property.Group_Low_Time)
		{
			SetInfo(m_OldBuyEvent);
		}
		else // 구입한 상품인 경우에는 그룹 연결된 하위 레벨 그룹을 체크 
		{
			// 기존 상품 리셋
			m_OldBuyEvent = m_EventList.Find(x => x.Property.Group_ID == m_OldBuyEvent.Property.Group_Low_ID);
			if (null != m_OldBuyEvent)
			{
				// This clears the same row just found, which sets its in-memory BuyAbleTime to
				// now. That time is then written to storage.
				SmartReturnClear(m_OldBuyEvent.Property.Group_ID); 
				SetValueInt(m_Key[(int)ActionType.OldBuyItem], m_OldBuyEvent.Property.Market_ID);
				SetValueLong(m_OldBuyEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyAbleTime], m_OldBuyEvent.BuyAbleTime);
				SetInfo(m_OldBuyEvent);
			}
		}
	}

	// 구매 아이템 체크 (구매 후 30일이 지나면 리셋)
	public void CheckBuyItemTime(PopupEvent pEvent)
	{
		if(0 == pEvent.lastBuyTime)
		{
			return;
		}

		TimeSpan diff = DateTime.Now - DateTime.FromBinary(pEvent.lastBuyTime);
		// A purchase thirty or more days old resets the row in memory and in storage.
		if(diff.TotalDays >= THIRTY_DAY)
		{
			SmartReturnClear(pEvent);
		}
	}

	// 하루 제한 체크
	public bool CheckDayCheck(PopupEvent pEvent)
	{
		bool bResult = false;
		// Rule 1 needs no purchase and no showing today, and rules 2 and 3 need no showing today.
		// Rule 4 needs buy count 0 and no showing today, plus a purchase at least thirty days old
		// if one is recorded. Rule 99 always passes, and any other value fails.
		switch(pEvent.Property.Action_DayCheck)
		{
			case 1:			// 구매 한적이 없는 경우
			{
				if(0 == pEvent.nBuyCount && 0 == pEvent.nDayCheck)
				{
					bResult = true;
				}
			}
			break;

			case 2:			// 1 day 횟수
			case 3:			// 1 day 1회
			{
				if(0 == pEvent.nDayCheck)
				{
					bResult = true;
				}
			}
			break;

			case 4:			// 구매 후 30일 이내 체크
			{
				if(0 != pEvent.lastBuyTime)
				{
					TimeSpan diff = DateTime.Now - DateTime.FromBinary(pEvent.lastBuyTime);
					if(diff.TotalDays >= THIRTY_DAY && 0 == pEvent.nBuyCount  && 0 == pEvent.nDayCheck)
					{
						bResult = true;
					}
				}
				else if(0 == pEvent.nBuyCount && 0 == pEvent.nDayCheck)
				{
					bResult = true;
				}
			}
			break;

			case 99:		// 제한 없음
			{
				bResult = true;
			}
			break;
		}

		return bResult;
	}

	// 스마트 팝업 커스터마이징 정보
	public void SetInfo(PopupEvent pEvent)
	{
		m_PopupEvent = pEvent;
		// The day counter rises and is saved even when the flat-rate check below stops the popup,
		// so the row is used up for the day.
		m_PopupEvent.nDayCheck++;
		SetValueInt(m_PopupEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.DayCheck], m_PopupEvent.nDayCheck);

		// 플랫레이트가 적용 중일경우는 뜨지 않음 
		if(1 == m_PopupEvent.Property.Action_Type 
			&& 0 < cPacketManager.Instance.GetUserInfoResult().UserInfoPurchase.flatRateLeftSec)
		{
			return;
		}

		IngamePlay.Instance.GotoSmartPopup();
	}

	// 키값을 통한 숫자형 데이터 획득
	int GetValueInt(string strKey)
	{
		int nResult = 0;
		// A missing key, an empty decryption or unparsable text all give 0.
		string strValue = PlayerPrefs.GetString(m_cryption.Encrypt(strKey));
		if(false == string.IsNullOrEmpty(strValue))
		{
			strValue = m_cryption.Decrypt(strValue);
			if(false == string.IsNullOrEmpty(strValue))
			{
				if(int.TryParse(strValue, out nResult))
				{
					return nResult;
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return 0;
			}
		}
		else
		{
			return 0;
		}
	}
	
	// 키값을 통한 숫자형 데이터 획득
	long GetValueLong(string strKey)
	{
		long nResult = 0;
		string strValue = PlayerPrefs.GetString(m_cryption.Encrypt(strKey));
		if(false == string.IsNullOrEmpty(strValue))
		{
			strValue = m_cryption.Decrypt(strValue);
			if(false == string.IsNullOrEmpty(strValue))
			{
				if(long.TryParse(strValue, out nResult))
				{
					return nResult;
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return 0;
			}
		}
		else
		{
			return 0;
		}
	}

	// 키값을 통한 문자열 데이터 획득
	string GetValueStr(string strKey)
	{
		// A missing key gives an empty string; otherwise the decrypted text is returned as is.
		string strValue = PlayerPrefs.GetString(m_cryption.Encrypt(strKey));
		if(string.IsNullOrEmpty(strValue))
		{
			return string.Empty;
		}
		
		strValue = m_cryption.Decrypt(strValue);
		return strValue;
	}

	// 키값을 통한 숫자형 데이터 저장
	void SetValueInt(string strKey, int nValue)
	{
		string strValue = nValue.ToString();
		PlayerPrefs.SetString(m_cryption.Encrypt(strKey), m_cryption.Encrypt(strValue));
	}

	// 키값을 통한 숫자형 데이터 저장
	void SetValueLong(string strKey, long nValue)
	{
		string strValue = nValue.ToString();
		PlayerPrefs.SetString(m_cryption.Encrypt(strKey), m_cryption.Encrypt(strValue));
	}

	// 키값을 통한 문자열 데이터 저장
	void SetValueStr(string strKey, string strValue)
	{
		PlayerPrefs.SetString(m_cryption.Encrypt(strKey), m_cryption.Encrypt(strValue));
	}

	// 스마트 패키지 구매
	public void BuySelectItem(int nMarketID)
	{
		// An unknown Market_ID selects null, and the purchase call then does nothing.
		m_PopupEvent = m_EventList.Find(x=>x.Property.Market_ID == nMarketID);
		BuySelectItem();
	}

	// 스마트 패키지 구매
	public void BuySelectItem()
	{
		if(null == m_PopupEvent)
		{
			return;
		}

		// Passes the row's Market_ID and its Need_Dollay, converted to float.
		SingletonMonoBehaviourWithName<IAPManager>.Instance.InitializeIAP(m_PopupEvent.Property.Market_ID, 0, (float)m_PopupEvent.Property.Need_Dollay);
	}

	// 스마트 패키지 구매되었을때
	public void SuccessBuyItem()
	{
		// A nonzero Group_ID marks every row in that group as bought, while Group_ID 0 marks only
		// the selected row.
		if(0 != m_PopupEvent.Property.Group_ID)
		{
			List<PopupEvent> pList = m_EventList.FindAll(x=>x.Property.Group_ID == m_PopupEvent.Property.Group_ID);
			foreach(PopupEvent pEvent in pList)
			{
				pEvent.nBuyCount++;
				pEvent.lastBuyTime = DateTime.Now.ToBinary();
				SetValueInt(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyCount], pEvent.nBuyCount);
				SetValueLong(pEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.LastBuyTime], pEvent.lastBuyTime);
			}
		}
		else // 연계된 상품이 없을때
		{
			m_PopupEvent.nBuyCount++;
			m_PopupEvent.lastBuyTime = DateTime.Now.ToBinary();
			SetValueInt(m_PopupEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyCount], m_PopupEvent.nBuyCount);
			SetValueLong(m_PopupEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.LastBuyTime], m_PopupEvent.lastBuyTime);
		}

		// 연계된 상품이 있는 경우 - 상위 레벨 상품 구매시 하위 레벨 상품 구매 판별 
		if(0 != m_PopupEvent.Property.Group_High_ID) 
		{
			// An Action_Type 1 purchase takes the Group_High_ID row only when no candidate exists,
			// while Action_Type 7 always replaces the candidate.
			bool bOldBuyEvent = false;

			// 연계된 상품이 있는 경우 - 상위 레벨 상품 구매시(1day) 하위 레벨 상품 구매 판별
			if (1 == m_PopupEvent.Property.Action_Type && null == m_OldBuyEvent)
			{
				m_OldBuyEvent = m_EventList.Find(x=>x.Property.Group_ID == m_PopupEvent.Property.Group_High_ID);
				bOldBuyEvent = true;
			}
            // 24시간 금액이 다르게 책정되는 패키지 구매하면 하위 패키지 구입에 대한 30일 제한 초기화
            else if (7 == m_PopupEvent.Property.Action_Type)
            {
                m_OldBuyEvent = m_EventList.Find(x=>x.Property.Group_ID == m_PopupEvent.Property.Group_High_ID);
                bOldBuyEvent = true;
            }

			if(bOldBuyEvent && null != m_OldBuyEvent)
			{
				m_OldBuyEvent.BuyAbleTime = DateTime.Now.ToBinary();
				// The clear targets the same row just found, so its BuyAbleTime is written after
				// the clear.
				SmartReturnClear(m_PopupEvent.Property.Group_High_ID);
				SetValueInt(m_Key[(int)ActionType.OldBuyItem], m_OldBuyEvent.Property.Market_ID);		// 2014년 11월 3일 이후 BuyAbleTime을 Replay 시간으로 바꿔줄 생각이라 추가
				SetValueLong(m_OldBuyEvent.Property.Market_ID.ToString() + m_Key[(int)ActionType.BuyAbleTime], m_OldBuyEvent.BuyAbleTime);
			}
			else
				SetValueInt(m_Key[(int)ActionType.OldBuyItem], 0);

			if(bOldBuyEvent)
			{
				Invoke("InvokeCheckSmatPopupEvent", INVOKE_TIME);
			}
		}
	}

	public void InvokeCheckSmatPopupEvent()
	{
		// Matches rows whose Action_Count equals the bought Market_ID. Without a current candidate
		// the lowest Group_ID wins, so Group_IDs 5 and 3 give 3.
		List<PopupEvent> pFindEventList = m_EventList.FindAll(x=>x.Property.Action_Count == m_PopupEvent.Property.Market_ID);
		if(0 < pFindEventList.Count && null == m_OldBuyEvent) 
		{
			PopupEvent pTempEvent = null;
			foreach(PopupEvent pTempEventInfo in pFindEventList)
			{
				if(null == pTempEvent || (null != pTempEvent && pTempEvent.Property.Group_ID > pTempEventInfo.Property.Group_ID))
				{
					pTempEvent = pTempEventInfo;
				}
			}

			if(null != pTempEvent)
			{	
				m_OldBuyEvent = pTempEvent;
			}
		}
		CheckSmatPopupEvent(ActionType.BuyItem);
	}

	// 트리 선택 아이템 (어드밴쉬 프리셋에 사용됨)
	public void SelectTreeItem(int nMarket_ID)
	{
		// Selects a row for a later BuySelectItem without counting or opening anything.
		m_PopupEvent = m_EventList.Find(x => x.Property.Market_ID == nMarket_ID);
	}

	public bool IsSmartpopupItem(int nMarketID)
	{
		return (null == m_EventList.Find(x => x.Property.Market_ID == nMarketID)) ? false : true;
	}
}
