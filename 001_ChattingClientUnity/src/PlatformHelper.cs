using UnityEngine;
using System;
using DraveLio;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Facebook.MiniJSON;


public class PlatformHelper : MonoBehaviour
{
	public		static		string 	PPKEY_FACEBOOK_CHANNEL_CONNECTED					= "FB_ChannelConnect";										/**< Facebok 채널연결여부 저장 PPKEY */
	public		static		string	PPKEY_GAMECENTER_CHANNEL_CONNECTED					= "GC_ChannelConnect";										/**< GameCenter 채널연결여부 저장 PPKEY */
	public const string PPKEY_GLOBAL_BUNDLE_VERSION = "GlobalVersion";
	public const string PPKEY_GAME_BUNDLE_VERSION = "GameVersion";
	public static string PPKEY_GAMELANGUAGE							= "GameLanguage";											/**< 게임앱의 게임언어설정을 PPKEY */
	public static string PPKEY_GAMECOUNTRY							= "GameCountry";											/**< 게임앱의 게임지역(국가)설정을 PPKEY */
	public		static		string	PPKEY_TEMP_GAMELANGUAGE								= "TempGameLanguage";										/**< 게임앱에 언어변경 요청된 게임언어정보를 저장하는 PPKEY */
	public		static		string	PPKEY_TEMP_GAMECOUNTRY								= "TempGameCountry";										/**< 게임앱에 언어변경 요청된 게임지역정보를 저장하는 PPKEY */
	public		static		string	PPKEY_OPTION_QUALITY								= "Quality";												/**< 화질설정을 저장하는 PPKEY */
	public		static		string	PPKEY_OPTION_FXSOUND								= "Sound";													/**< 효과음설정을 저장하는 PPKEY */
	public		static		string	PPKEY_OPTION_BGM									= "BGM";													/**< 배경음설정을 저장하는 PPKEY */
	public		static		string	PPKEY_OPTION_GAMEPUSH								= "Option_GamePush";										/**< Push 수신설정을 저장하는 PPKEY */
	public		static		string	PPKEY_OPTION_GUILDPUSH								= "Option_GuildPush";										/**< Guild 알림설정을 저장하는 PPKEY */
	public		static		string	PPKEY_OPTION_GAMEALARMPUSH							= "Option_GameAlarmPush";									/**< 게임알림 설정을 저장하는 PPKEY */
	public		static		string	PPKEY_AGREEMENT_USE									= "Agreement_Use";											/**< 게임이용약관 동의여부를 저장하는 PPKEY */
	public		static		string	PPKEY_AGREEMENT_PRIVACY								= "Agreement_Privacy";										/**< 개인정보 보호정책 동의여부를 저장하는 PPKEY */
	public enum AgreementUse { OFF, ON }	/**< CDNConfig.useAgreement: ON asks for the terms agreement */
	
	public		static		string	devLogUrl											= "http://dev-log.example";									/**< 로그 전송 시 사용되는 dev 서버 주소 */
	public		static		string	RealLogUrl											= "http://log.example";										/**< 로그 전송 시 사용되는 real 서버 주소 */

	public		static		string	DEFAULT_LAGNUAGE									= "en";														/**< 게임앱이 제공하는 기본 언어 */
	public 		static		string	DEFAULT_COUNTRY										= "";														/**< 게임앱이 제공하는 기본 국가설정 */
	public		static		string	DEFAULT_LAGNUAGE_CODE								= "en";														/**< 게임앱이 제공하는 기본 언어에 대한 nmsdk 언어코드 (code from CDNConfig.json) */
	public		static		string	DEFAULT_DISPLAY_LAGNUAGE							= "English";												/**< 게임앱이 제공하는 기본 언어에 대한 표시 문자열 */

	public		static		string	AGREEMENT_LANGUAGE									= "ko";														/**< 게임약관 및 개인정보 보호정책의 언어 */
	public		static		string	KOREA_CODE											= "KR";														/**< 대한민국을 나타내는 지역 코드. ISO 3166-1 alpha-2 code */
	public		static		string	ALTERNATIVE_KOREA_CODE								= "A1";														/**< 대한민국이 약속된 지역 코드   */
	public		static		string	EXCEPTION_COUNTRY_CODE								= "O1";														/**< 국가 알수 없음 지역 코드   */


	private 	static		PlatformHelper	instance;
	public	 	static		PlatformHelper	Instance
	{
		get
		{
			// The object is looked up by name. If an object named "PlatformHelper" exists without
			// this component, GetComponent returns null and the property returns null.
			if(instance == null)
			{
				GameObject obj = GameObject.Find("PlatformHelper");
				if( obj == null )
				{
					obj = new GameObject("PlatformHelper");
					instance = obj.AddComponent<PlatformHelper>();
				}
				else
				{
					instance = obj.GetComponent<PlatformHelper>();
				}
			}
			return instance;
		}
	}


	// native bridge für UNITY 
	private		 static			AndroidJavaObject	activity = null;
	/// <summary>
	/// The current Android activity is held in a static field. Every native call in this class,
	/// static or not, goes through it, so those calls need Awake to have run first.
	/// </summary>
	public void Awake()
	{
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		if(unity != null)
		{
			activity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		}

		// 통계 그룹 매니저 (gm)
		StatisticsManager.OpenReportForGM();

		// The player stat holders are created here with 0. They stay null until Awake has run, and
		// OnApplicationQuit sets them back to null.
		secGem			=	new SecureValueInt(0);
		secCardMoney	=	new SecureValueInt(0);
		secActivity		=	new SecureValueInt(0);
		secEnergy		=	new SecureValueInt(0);
		secRevival		=	new SecureValueInt(0);
		secHPpotion		=	new SecureValueInt(0);
		secMPpotion		=	new SecureValueInt(0);
		secGold			=	new SecureValueInt(0);
		secLevel		=	new SecureValueInt(0);
		secExp			=	new SecureValueInt(0);
		secLuckPoint	=	new SecureValueInt(0);
		secMithRil		=	new SecureValueInt(0);
		secPvpEnergy	=	new SecureValueInt(0);
		secPetPvpEnergy	=	new SecureValueInt(0);
		secUnlimitedEnergy	=	new SecureValueInt(0);
		secUnlimitedPoint	=	new SecureValueInt(0);
		secUnlimitedGold	=	new SecureValueInt(0);
		
	}

	public		SecureValueInt	secGem				= null;                                                                         
	public		SecureValueInt	secCardMoney		= null;                                                                        
	public		SecureValueInt	secActivity			= null;                                                                        
	public		SecureValueInt	secEnergy			= null;                                                                        
	public		SecureValueInt	secRevival			= null;                                                                        
	public		SecureValueInt	secHPpotion			= null;                                                                        
	public		SecureValueInt	secMPpotion			= null;                                                                        
	public		SecureValueInt	secGold				= null;                                                                        
	public		SecureValueInt	secMithRil			= null;                                                                        
	public		SecureValueInt	secLevel			= null;                                                                        
	public		SecureValueInt	secExp				= null;                                                                        
	public		SecureValueInt	secLuckPoint		= null;                                                                        
	public		SecureValueInt	secPvpEnergy		= null;                                                                        
	public		SecureValueInt	secPetPvpEnergy		= null;                                                                        
	public		SecureValueInt	secUnlimitedEnergy	= null;
	public		SecureValueInt	secUnlimitedPoint	= null;
	public		SecureValueInt	secUnlimitedGold	= null;

	public void Start()
	{
		// The device sleep setting is saved before it is forced to NeverSleep. ClearAllData
		// restores it.
		sleepTimeout = Screen.sleepTimeout;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// 세션 정보 초기화
		NMSession.CreateSession();	

		// 게임 기능이 만들어진 앱별로 apk에 인증토큰에 대한 정보 받아오기
		InitApkCret();

		// 통계 그룹 매니저 (AJ)
		StatisticsManager.OpenReportForAJ("real" == NMConfiguration.GetZone() ? true : false);

		// 통계 그룹 매니저 (Mat)
		StatisticsManager.OpenReportForMat();
	}

	public void LoadSecureValue(){ StartCoroutine(SetSecurePetTable(0.1f)); }

	
	
	public	const	int NETWORK_TIMEOUT = 20;
	private const int USERCHARACTERFILTER = 1000;
	private const int nOneFrameReadablePropertyCount = 100;
	
	#region SecureTable
	/// <summary>
	/// The wait-time argument is never read. Every stage waits one end-of-frame before its first
	/// row.
	/// </summary>
	public	IEnumerator		SetSecurePetTable(float fWaitTime)
	{
		yield return new WaitForEndOfFrame();

		int nOnePropertyNum = 4;
		int nReadCount = 0;
		// Each field is wrapped only while it is still null. Running the chain again skips rows
		// that were already converted, and those rows add nothing to the batch count.
		foreach(PetProperty prob in Table<PetTable, PetProperty>.DataList)
		{
			if(prob.secAttack == null)	{	prob.secAttack	= new SecureValueInt(prob.Attack);		nReadCount++;}
			if(prob.secDefence == null)	{	prob.secDefence	= new SecureValueInt(prob.Defence);	nReadCount++;}
			if(prob.secHp == null)	{	prob.secHp	= new SecureValueInt(prob.Hp);				nReadCount++;}
			if(prob.secMp == null)	{	prob.secMp	= new SecureValueInt(prob.Mp);				nReadCount++;}

			// Rows are read in batches so the whole table is not converted in one frame. The check
			// runs after each row. For the pet table (4 fields per row), 24 rows give 96 + 4 =
			// 100, which is not over the limit of 100. After 25 rows, 100 + 4 > 100, so the
			// coroutine yields and the count restarts.
			if(nReadCount + nOnePropertyNum > nOneFrameReadablePropertyCount)
			{
				nReadCount = 0;
				yield return new WaitForEndOfFrame();
			}
		}
		// The tables are converted in a fixed chain: pet, then status, then skill, then character.
		// Each stage starts the next one only when its own loop has finished.
		StartCoroutine(SetSecureStatusTable(0.1f));
	}
	
	public	IEnumerator		SetSecureStatusTable(float fWaitTime)
	{
		yield return new WaitForEndOfFrame();

		int nOnePropertyNum = 1;
		int nReadCount = 0;
		foreach(StatusProperty prob in Table<StatusTable, StatusProperty>.DataList)
		{
			if(prob.secStatGoldCost == null)	{	prob.secStatGoldCost	= new SecureValueInt(prob.statgoldcost);	nReadCount++;}

			if(nReadCount + nOnePropertyNum > nOneFrameReadablePropertyCount)
			{
				nReadCount = 0;
				yield return new WaitForEndOfFrame();
			}
		}
		StartCoroutine(SetSecureSkillTable(0.1f));
	}
	
	public	IEnumerator		SetSecureSkillTable(float fWaitTime)
	{
		yield return new WaitForEndOfFrame();

		int nOnePropertyNum = 1;
		int nReadCount = 0;
		foreach(SkillProperty prob in Table<SkillTable, SkillProperty>.DataList)
		{
			if(prob.secSkillCost == null)	{	prob.secSkillCost	= new SecureValueFloat(prob.skillcost);		nReadCount++;}
			if(prob.secDamage == null)	{	prob.secDamage	= new SecureValueFloat(prob.damage);	nReadCount++;}
			// The skill table increments by up to 2 per row but checks with 1, so a batch can end
			// at 100 or 101 reads.
			if(nReadCount + nOnePropertyNum > nOneFrameReadablePropertyCount)
			{
				nReadCount = 0;
				yield return new WaitForEndOfFrame();
			}
		}
		StartCoroutine(SetSecureCharacterTable(0.1f));
	}
	
	public	IEnumerator		SetSecureCharacterTable(float fWaitTime)
	{
		yield return new WaitForEndOfFrame();

		int nOnePropertyNum = 9;
		int nReadCount = 0;

		foreach(CharacterProperty prob in Table<CharacterTable, CharacterProperty>.DataList)
		{
			// Rows with an ID of 1000 or more are skipped and keep null secure fields. Only IDs
			// below USERCHARACTERFILTER are converted.
			if(prob.ID >= USERCHARACTERFILTER)
				continue;
			if(prob.secHPRecover == null)	{	prob.secHPRecover	= new SecureValueFloat(prob.Hprecover);	nReadCount++;}
			if(prob.secMPRecover == null)	{	prob.secMPRecover	= new SecureValueFloat(prob.Mprecover);	nReadCount++;}
			if(prob.secHp == null)	{	prob.secHp	= new SecureValueInt(prob.Hp);				nReadCount++;}
			if(prob.secMp == null)	{	prob.secMp	= new SecureValueInt(prob.Mp);				nReadCount++;}
			if(prob.secAttack == null)	{	prob.secAttack	= new SecureValueInt(prob.Attack);		nReadCount++;}
			if(prob.secDefence == null)	{	prob.secDefence	= new SecureValueInt(prob.Defence);	nReadCount++;}
			// Critical and agility are stored as hundredths and truncated. For example, 0.157
			// becomes 15.
			if(prob.secCritical == null)	{	prob.secCritical	= new SecureValueInt((int)(prob.Critical * 100.0f));	nReadCount++;}	// 보안레벨 1%
			if(prob.secAgility == null)	{	prob.secAgility	= new SecureValueInt((int)(prob.Agility * 100.0f));	nReadCount++;}
			// The multiply happens before the cast to int, so the fraction is kept. A
			// speed of 2.7 is stored as 2.7 * 1000 = 2700.
			if(prob.secSpeed == null)	{	prob.secSpeed	= new SecureValueInt((int)(prob.Speed * USERCHARACTERFILTER));	nReadCount++;}
			if(nReadCount + nOnePropertyNum > nOneFrameReadablePropertyCount)
			{
				nReadCount = 0;
				yield return new WaitForEndOfFrame();
			}
		}
	}

	/// <summary>
	/// Each holder is freed once and then nulled, so a second pass skips it. secCardMoney is not
	/// part of this list.
	/// </summary>
	void	OnApplicationQuit()
	{
		if(secGem != null)				
		{
			secGem.Free();				
		}
		secGem = null;                
		if(secActivity != null)			
		{
			secActivity.Free();			
		}
		secActivity = null;				
		if(secEnergy != null)			
		{
			secEnergy.Free();			
		}
		secEnergy = null;				
		if(secRevival != null)			
		{
			secRevival.Free();			
		}
		secRevival = null;				
		if(secHPpotion != null)			
		{
			secHPpotion.Free();			
		}
		secHPpotion = null;				
		if(secMPpotion != null)			
		{
			secMPpotion.Free();			
		}
		secMPpotion = null;				
		if(secGold != null)				
		{
			secGold.Free();				
		}
		secGold = null;					
		if(secLevel != null)			
		{
			secLevel.Free();			
		}
		secLevel = null;				
		if(secExp != null)				
		{
			secExp.Free();				
		}
		secExp = null;					
		if(secLuckPoint != null)		
		{
			secLuckPoint.Free();		
		}
		secLuckPoint = null;			
		if(secPvpEnergy != null)		
		{
			secPvpEnergy.Free();		
		}
		secPvpEnergy = null;			
		if(secPetPvpEnergy != null)		
		{
			secPetPvpEnergy.Free();		
		}
		secPetPvpEnergy = null;			
		if(secUnlimitedEnergy != null)	
		{
			secUnlimitedEnergy.Free();	
		}
		secUnlimitedEnergy = null;		
		if(secMithRil != null)			
		{
			secMithRil.Free();			
		}
		secMithRil = null;				
		if(secUnlimitedPoint != null)	
		{
			secUnlimitedPoint.Free();	
		}
		secUnlimitedPoint = null;			
		if(secUnlimitedGold != null)	
		{
			secUnlimitedGold.Free();	
		}
		secUnlimitedGold = null;	
	}

	#endregion

	#region Util
	static public void	InitPlatform()
	{
	}

	public	static	string GetIPAddress()
	{
		return Network.player.ipAddress;
	}
	
	#endregion

	#region User Profile
	static public	void	SavePlayerPrefTypeInt(string strKey_, int value_)
	{
		PlayerPrefs.SetInt(strKey_, value_);
		PlayerPrefs.Save();
	}

	static public	void	DeletePlayerPref(string strKey_)
	{
		PlayerPrefs.DeleteKey(strKey_);
		PlayerPrefs.Save();
	}
	#endregion

	#region Device Control and Device Information
	/*!
		 * @~korean
		 * @brief 앱을 종료합니다.
	    */
	/*!
		 * @~english
		 * @brief Exits the application.
	    */
	public		void			ApplicationQuit()
	{
		Application.Quit();
	}

	/*!
		 * @~korean
		 * @brief 메모리 초기화 및 완전히 앱을 종료합니다.
	    */
	/*!
		 * @~english
		 * @brief Exits the application.
	    */
	public		void			SystemExit()
	{
		activity.CallStatic("SystemExit", 0);
	}
	
	/*!
		 * @~korean
		 * @brief 인터넷 연결 가능 여부를 판단합니다.
		 * @return	인터넷 연결이 가능하면 true, 불가능하면 false 
	    */
	/*!
		 * @~english
		 * @brief Returns the availability of Internet connection.
		 * @return	if the Internet connection is available, it return true; otherwise, it returns false. 
	    */
	static	public		bool			IsInternetOk()
	{
		bool bReturnValue = true;
		
		// android
		bReturnValue = activity.CallStatic<bool>("IsInternetOk");

		return bReturnValue;
	}
	#endregion
	
	#region AccountManager
	private	SignInListener				oSignInListener				= null;
	private	SignInChannelListener		oChannelListener			= null;
	
	/*!
		 * @~korean
		 * @brief	승인자 계정 로그인
		 * @param(in) SignInListener oListener_	계정 로그인 작업을 통보받을 수 있는 리스너 오브젝트
		 * @remark
		 * 	- 계정 로그인 작업은 정책에 의해 매우 엄격하게 수행되어야 하므로 NMSDK 서비스 만을 사용해야 함.<br>
		 * 	- 계정 로그인 작업 결과 및 진행 상태 처리는 비동기식 http10 프로토콜로 통신하며 통신 중 UI에 대한 제어는 제한됨<br>
		 * 	- 계정 로그인 작업 결과 콜백은 Unity Main Thread 에서 호출하지 않음<br>
		 * 	- 계정 로그인 작업 결과 및 처리를 전달 받을 수 있는 오브젝트와 콜백함수 설정에 반드시 정적메소드(Static) 또는 Unity Main Thread 에서만 실행이 가능<br>
		 * 	- 계정 로그인 작업은 이하의 함수를 포함할 수 있도록 상속하여 작성됨
		 * 		- 일반계정 로그인 성공 - void OnSuccessSignInNMStatic(strAccountID_, strGameToken_)
		 * 		- 일반계정 로그인 실패 - void OnFailureSignInNMStatic(errorMessage_)
		*/
	/*!
		 * @~english
		 * @brief	Logins the authorizer account.
		 * @param(in) SignInListener oListener_	the listener object to notify you of account login. 
		 * @remark
		 * 	- The policy strictly restricts use of accounts. Therefore, every account log-in should be executed only by the NMSDK service.<br>
		 * 	- Processing account log-in results and account logging-in asynchronously through http10 may limit UI control.<br>
		 * 	- Callbacks of account log-in results are not called by Unity Main Thread.<br>
		 * 	- It should surely be a Static method or implemented FacebookListeners to set the object and callback function of receiving account log-in results in Unity Main Thread.<br>
		 * 	- Account log-in works by inheriting as follows:
		 * 		- Count log-in succeeded - v OnSuccessSignInNMStatic(strAccountID_, strGameToken_)
		 * 		- Count log-in failed - v OnFailureSignInNMStatic(errorMessage_)
	    */
	public			void					SignIn(SignInListener oListener_)
	{
		// Only one sign-in listener is kept. A second SignIn before the callback replaces the
		// first, and the first is never notified.
		oSignInListener = oListener_;
		
		NMSession.GetInstance().SignIn( new NMSession.SignInDelegate( OnSignIn ) );
	}

	void OnSignIn(NMResult result_, List<NMChannelConnectOption> ChannelConnectOptionList_)
	{
		// Both branches pass the same arguments. The listener reads success or failure from
		// result_. The option list is always passed as null.
		if (result_.IsSuccess())
		{
			if (oSignInListener != null)
			{
				oSignInListener.OnResultSignInListener(result_, null);
			}
		}
		else
		{
			if (oSignInListener != null)
			{
				oSignInListener.OnResultSignInListener(result_, null);
			}
		}

		// Cleared after one result, so each SignIn call reports once.
		oSignInListener = null;
	}

	/*!
		 * @~korean
		 * @brief	게임 앱 탈퇴
		 * @param(in) bool IsRealWithDraw	탈퇴 진행시 실제 탈퇴처리 여부를 전달
		 * @remark
		 * 	- 계정 로그인 작업은 정책에 의해 매우 엄격하게 수행되어야 하므로 NMSDK 서비스 만을 사용해야 함.<br>
		 * 	- 계정 로그아웃 작업과 그 이후 처리 흐름은 로그인 계정에 대한 게임 앱 탈퇴 업무의 일환으로 서버를 통해 진행되어야 합니다.<br>
		 * 	- NMSDK의 서비스 지원이 불가능한 개발환경의 경우 IsRealWithDraw 파라미터가 true 이어도 게임 앱 시작 과정만 시행합니다.
		 *  자세한 사항은 NMSDK 프로그래머 가이드를 확인하세요.
	    */
	/*!
		 * @~english
		 * @brief	Account sign out for user withdrawal of game
		 * @param(in) bool IsRealWithDraw	Mention to mark the withdrawal of user at game withdrawal
		 * @remark
		 * 	- Account sign in service of game must be mainained to be same policy with the SDK service.
		 * 	- If the development environment don't want to support introduced NMSDK function, then despite IsRealWithDraw is true,
		 *    only game luaching function is performed.
		 *    For more details, refer to NMSDK Programmer's guide.
	    */
	public			void					WithdrawGame(bool IsRealWithDraw)
	{
		// The channel-connected flags are removed and saved before either branch, so both
		// withdrawal and restart start without them.
		PlayerPrefs.DeleteKey(PlatformHelper.PPKEY_FACEBOOK_CHANNEL_CONNECTED);
		PlayerPrefs.DeleteKey(PlatformHelper.PPKEY_GAMECENTER_CHANNEL_CONNECTED);
		PlayerPrefs.Save();

		if (IsRealWithDraw)
		{
			NMSession.GetInstance().ResetSession();
		}
		else
		{
			RestartGame();
		}
	}

	
	/*!
		 * @~korean
		 * @brief	게임앱에 이미 로그인된 연동 인증 채널 정보를 닫고 실행
		 * @param(in) 
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	The linked authentication channel information is closed and executed while the genme is already sign in.
		 * @param(in) 
		 * @remark
	    */
	private			List<NMChannelConnectOption> conChannelConnectOption = null;
	/// <summary>
	/// Returns null when no option of that type exists. It needs conChannelConnectOption to be
	/// filled by a ConnectToChannel result first.
	/// </summary>
	public			NMChannelConnectOption GetSelectChannelOption(NMChannelConnectOptionType eType_)
	{
		int nIndex = GetSelectChannelOptionIndex(eType_);
		
		if(nIndex == -1)
		{
			return null;
		}
		
		return conChannelConnectOption[nIndex];
	}
	
	private			int GetSelectChannelOptionIndex(NMChannelConnectOptionType eType_)
	{
		// The first option with a matching type wins.
		for(int i=0; i<conChannelConnectOption.Count; i++)
		{
			if(conChannelConnectOption[i].Type == eType_)
			{
				return i;
			}
		}
		
		return -1;
	}
	
	private			NMChannel								eConnectingChannel = NMChannel.None;
	private			NMChannelConnectOptionType				eSelectChannelOptionType = NMChannelConnectOptionType.None;
	public			void					SelectChannelOption(NMChannelConnectOptionType eType_, SignInChannelListener oChannelListener_)
	{
		int nIndex = GetSelectChannelOptionIndex(eType_);
		
		if(nIndex == -1)
		{
			// For an unknown type the call returns without storing the listener, and no callback
			// follows.
			return;
		}
		
		oChannelListener = oChannelListener_;
		eSelectChannelOptionType = eType_;
		
		NMSession.GetInstance().SelectChannelConnectOption(conChannelConnectOption[nIndex], new NMSession.SelectChannelConnectOptionDelegate( OnSelectChannelConnectOption ) );
	}
	
	void OnSelectChannelConnectOption(NMResult result_)
	{
		if (result_.IsSuccess())
		{
			if (oChannelListener != null)
			{
				// The restart flag compares the current player ID with the one recorded when
				// ConnectToChannel started.
				oChannelListener.OnResultChannelSelectOptionListener(result_, eConnectingChannel, eSelectChannelOptionType, IsNeededToRestrtGame());
			}
		}
		else
		{
			if (oChannelListener != null)
			{
				oChannelListener.OnResultChannelSelectOptionListener(result_, eConnectingChannel, eSelectChannelOptionType, IsNeededToRestrtGame());
			}
		}
	}

	/*!
		 * @~korean
		 * @brief	게임앱에 이미 로그인된 연동 인증 채널 정보로 게임앱 로그인
		 * @param(in) 
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	The linked authentication channel information is sign in while the genme is already sign in.
		 * @param(in) 
		 * @remark
	    */
	private			string
				strPlayerIDForChannelConnection = null;
	public			void
				ConnectToChannel(NMChannel eChannel_, SignInChannelListener oListener_)
	{
		// The player ID is recorded before connecting, so the result can tell whether the session
		// switched to another player.
		TrackingPlayerID();
		
		oChannelListener = oListener_;
		eConnectingChannel = eChannel_;
		
		NMSession.GetInstance().ConnectToChannel(eChannel_, new NMSession.ConnectToChannelDelegate( OnConnectToChannel ));
	}
	
	void OnConnectToChannel(NMResult result_, List<NMChannelConnectOption> ChannelConnectOptionList_)
	{
		if (result_.IsSuccess())
		{
			if (oChannelListener != null)
			{
				oChannelListener.OnResultChannelSignIn(result_, eConnectingChannel, null, false);
			}
		}
		else
		{
			// Only for these two result codes is the returned option list kept for
			// SelectChannelOption and passed to the listener. Other failures pass null.
			if (result_.Code == 327682 || result_.Code == 327683)
			{
				conChannelConnectOption = ChannelConnectOptionList_;
				
				if (oChannelListener != null)
				{
					oChannelListener.OnResultChannelSignIn(result_, eConnectingChannel, conChannelConnectOption, false);
				}
			}
			else
			{
				if (oChannelListener != null)
				{
					oChannelListener.OnResultChannelSignIn(result_, eConnectingChannel, null, false);
				}
			}
		}
	}

	/*!
		 * @~korean
		 * @brief	session에 설정된 id 정보를 제거하고 이미 연결된 특정 채널 인증 연결 끊기
		 * @param(in) NMChannel eChannel_	SignInChannelListener Interface에서 전달되는 채널 식별 자료
		 * @param(in) SignInChannelListener oListener_	특정 채널 인증 작업을 통보받을 수 있는 오브젝트
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Removes id information from session and disconnects from the connected specific channel authenticated.
		 * @param(in) NMChannel eChannel_	channel identification datas passed by SignInChannelListener Interface
		 * @param(in) SignInChannelListener oListener_	In the completion, connection, disconnection corresponding anticipated event, identification information datas should be identify.
		 * @remark
	    */
	private			NMChannel								eDisconnectingChannel = NMChannel.None;
	public			void					DisconnectFromChannel(NMChannel eChannel_, SignInChannelListener oListener_)
	{
		oChannelListener = oListener_;
		eDisconnectingChannel = eChannel_;

		// The GooglePlus logout goes through the activity, not the session. No session callback
		// follows, so one is made up below.
		if (eChannel_ == NMChannel.GooglePlus)
		{
			activity.Call("GooglePlusLogout");
			StartCoroutine(DisconnectedFromGooglePlay());
		}
		else
		{
			NMSession.GetInstance().DisconnectFromChannel(eChannel_, new NMSession.DisconnectFromChannelDelegate( OnDisconnectFromChannel ));
		}
	}

	IEnumerator DisconnectedFromGooglePlay() {
		// After a one-second wait, the disconnect is reported with a result built with code 0.
		yield return new WaitForSeconds(1f);

		OnDisconnectFromChannel(new NMResult(string.Empty,0,string.Empty));
	}
	
	void OnDisconnectFromChannel(NMResult result_)
	{
		// The channel listener is not cleared here. It stays until the next channel call or
		// ClearAllData.
		if (oChannelListener != null)
		{
			oChannelListener.OnResultChannelSignOut(result_, eDisconnectingChannel);
		}
	}
	
	
	
	
	/*!
		 * @~korean
		 * @brief	session에서 게임 앱 플레이어 ID 획득
		 * @param(in) 
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Get the player identification in session
		 * @param(in) 
		 * @remark
	    */
	public			string					GetPlayerID()
	{
		return NMSession.GetInstance().GetPlayerID();
	}
	
	/*!
		 * @~korean
		 * @brief	session에서 게임 앱 Game token 획득
		 * @param(in) 
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Get the game token in session
		 * @param(in) 
		 * @remark
	    */
	public			string					GetGameToken()
	{
		return NMSession.GetInstance().GetGameToken();
	}


	private			bool					IsNeededToRestrtGame()
	{

		// True when the player ID after the channel operation differs from the one tracked in
		// ConnectToChannel. If ConnectToChannel was never called, the tracked ID is null.
		return strPlayerIDForChannelConnection != GetPlayerID();
	}
	
	private			void					TrackingPlayerID()
	{
		strPlayerIDForChannelConnection = GetPlayerID();
	}
	
	
	public			bool					IsConnectedToChannel(NMChannel eChannel_)
	{
		// A channel counts as connected when the session holds a non-empty channel ID for it.
		return (string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(eChannel_)) == false);
	}


	public			bool					IsConnectedToGameCenterChannel()
	{
		// The game-center channel on this platform is GooglePlus. Achievement, leaderboard and
		// quest calls are skipped unless it has an ID.
		return (string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.GooglePlus)) == false);
	}

	
	public			bool					IsConnectedToGameCenterOnly()
	{
		bool	bResult = false;
		bResult = true;
		return bResult;
	}


	public			NMChannel				GetGameCenterChannelIndexByPlatform()
	{
		return NMChannel.GooglePlus;
	}

	#endregion
	
	#region Social
	private	SocialMyProfileListener		oSocialMyProfileListener	= null;
	private	SocialFriendListener		oSocialFriendListener		= null;
	private	SocialInviterListener		oSocialInviterListener		= null;
	private	SocialPostListener			oSocialPostListener			= null;
	
	/*!
		 * @~korean
		 * @brief	FaceBook 연동 계정 프로필 정보 요청
		 * @param(in) SocialMyProfileListener oSocialListener_	FaceBook 프로필 요청 정보를 통보받을 수 있는 리스너 오브젝트
		 * @remark
		 * 	- 계정의 프로필 정보 요청은 정책에 의해 매우 엄격하게 수행되어야 하므로 NMSDK 서비스 만을 사용해야 함.<br>
		 * 	- 계정의 프로필 정보 요청으로 Facebook SDK 함수의 기능은 제한됨<br>
		 * 	- 계정 로그인 작업은 이하의 함수를 포함할 수 있도록 상속하여 작성됨.<br>
		 * 		- 프로필 정보 요청 결과 통보 - void OnResultRequestMyProfile(result_, facebookProfile_)
		*/
	/*!
		 * @~english
		 * @brief	Requests the Facebook account profile information.
		 * @param(in) SocialMyProfileListener oSocialListener_	the listener object to notify you of account profile information request. 
		 * @remark
		 * 	- The policy strictly restricts use of accounts. Therefore, every account profile information request should be executed only by the NMSDK service.<br>
		 * 	- Facebook can't use their functions to request account profile information.<br>
		 * 	- Account log-in works by inheriting as follows:<br>
		 * 		- Requesting and informing of account profile information - void OnResultRequestMyProfile(result_, facebookProfile_)
	    */
	public			void					RequestMyProfile(SocialMyProfileListener oSocialListener_)
	{
		oSocialMyProfileListener = oSocialListener_;

		NMFacebook.RequestMyProfile(new NMFacebook.RequestMyProfileDelegate( OnRequestMyProfile ));
	}

	void OnRequestMyProfile(NMResult result_, NMFacebookProfile facebookProfile_)
	{
		if( oSocialMyProfileListener != null )
		{
			// result_ == NMResult.SUCCESS 인 경우에만 facebookProfile_ 은 null이 아님
			oSocialMyProfileListener.OnRequestFacebookMyProfileListener(result_, facebookProfile_);
			// Profile, post, friend and inviter listeners are one-shot. Each is cleared after its
			// first result. A second request before the result replaces the waiting listener.
			oSocialMyProfileListener = null;
		}
	}
	
	
	
	/*!
		 * @~korean
		 * @brief	FaceBook 연동 계정 포스팅
		 * @param(in) SocialPostListener oSocialPostListener_	FaceBook 포스팅 요청 정보를 통보받을 수 있는 리스너 오브젝트
		 * @param(in) string strMessage_	요청메시지 글. 100자 추천
		 * @param(in) string strName_	글상자 라벨 제목. 50자 미만
		 * @param(in) string strPictureURL_	글상자 그림
		 * @param(in) string strLink_	글상자 링크
		 * @param(in) string strCaption_	글상자 링크 내용
		 * @param(in) string strDesc_	글상자 라벨. 100자 미만 내용
		 * @remark
		 * 	- Postig 요청은 정책에 의해 매우 엄격하게 수행되어야 하므로 NMSDK 서비스 만을 사용해야 함.<br>
		 * 	- Postig 요청으로 Facebook SDK 함수의 기능은 제한됨<br>
		 * 	- Postig 요청 결과 및 진행 상태 처리는 비동기식 http10 프로토콜로 통신하며 통신 중 UI에 대한 제어는 제한됨
		 * 	- Postig 요청 작업은 이하의 함수를 포함할 수 있도록 상속하여 작성됨
		 * 		- Profile 요청 결과 통보 - void OnResultPostStatus(result_)
		*/
	/*!
		 * @~english
		 * @brief	Posts Facebook account profile.
		 * @param(in) SocialPostListener oSocialPostListener_	the listener object to notify you of account profile posting. 
		 * @param(in) string strMessage_	message( recommend 100 characters))
		 * @param(in) string strName_	title of textbox (below 50 characters)
		 * @param(in) string strPictureURL_	picture on textbox
		 * @param(in) string strLink_	link of textbox
		 * @param(in) string strCaption_	content of link on textbox
		 * @param(in) string strDesc_	content of textbox (below 100 characters)
		 * @remark
		 * 	- The policy strictly restricts use of accounts. Therefore, every account profile posting should be executed only by the NMSDK service.<br>
		 * 	- Facebook can't use their functions to request account profile information.<br>
		 * 	- Processing posting results and account posting requests asynchronously through http10 may limit UI control.<br>
		 * 	- Account posting request works by inheriting as follows:
		 * 		- Posting requested and informed. - void OnResultRequestMyProfile(result_)
	    */
	public			void					PostStatusUpdate(SocialPostListener oSocialPostListener_, string strMessage_, string strName_, string strPictureURL_, string strLink_, string strCaption_, string strDesc_)
	{
		oSocialPostListener = oSocialPostListener_;
		
		NMFacebook.PostStatusUpdate(strMessage_, strName_, strPictureURL_, strLink_, strCaption_, strDesc_, new NMFacebook.PostStatusUpdateDelegate( OnPostStatusUpdate ));
	}

	void OnPostStatusUpdate(NMResult result_)
	{
		if( oSocialPostListener != null )
		{
			oSocialPostListener.OnResultPostStatus(result_);
			oSocialPostListener = null;
		}
	}
	
	#region Friend
	/*!
		 * @~korean
		 * @brief	친구 목록 요청
		 * @param(in) SocialFriendListener oListener_	친구 목록 요청 결과 및 처리 결과를 통보 받을 수 있는 오브젝 SocialFriendListener
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Requests the contact list.
		 * @param(in) SocialFriendListener oListener_	the object to be notified of contact list request result and data and of result of processing
		 * @remark
	    */
	public			void					RequestFriends(SocialFriendListener oListener_)
	{
		oSocialFriendListener = oListener_;
		NMFacebook.RequestFriends(new NMFacebook.RequestFriendsDelegate( OnRequestFriends ));
	}

	void OnRequestFriends(NMResult result_, List<NMFacebookProfile> facebookProfileList)
	{
		if( oSocialFriendListener != null )
		{
			oSocialFriendListener.OnResultRequestFriends(result_, facebookProfileList);
			oSocialFriendListener = null;
		}
	}
	
	
	/*!
		 * @~korean
		 * @brief	친구 목록에게 게임 초대	
		 * @param(in) SocialFriendListener oListener_	친구 목록 요청 결과 및 처리 결과를 통보 받을 수 있는 오브젝 SocialFriendListener
		 * @param(in) string strTitle_	게임 초대 요청 대화상자의 제목
		 * @param(in) string strMessage_	게임 초대 요청 대화상자의 내용
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Led a game invitation for the contacts list.	
		 * @param(in) SocialFriendListener oListener_ the object to be notified of contact list request result and data and of result of processing
		 * @param(in) string strTitle_ the title of game invitation request dialog box
		 * @param(in) string strMessage_ the content of game invitation request dialog box
		 * @remark
	    */
	public			void					InviteFriends(SocialFriendListener oListener_, string strTitle_, string strMessage_)
	{
		oSocialFriendListener = oListener_;
		// The SDK takes the message first and the title second, the reverse of this method's
		// parameters.
		NMFacebook.InviteFriends(strMessage_, strTitle_, new NMFacebook.InviteFriendsDelegate( OnInviteFriends ));
	}

	void OnInviteFriends(NMResult result_, List<string> inviteeFacebookIDList)
	{
		if( oSocialFriendListener != null )
		{
			oSocialFriendListener.OnResultInviteFriends(result_, inviteeFacebookIDList);
			oSocialFriendListener = null;
		}
	}
	
	#endregion


	#region Inviter
	/*!
		 * @~korean
		 * @brief	초대목록 요청
		 * @param(in) SocialInviterListener	초대목록 요청 결과 및 처리 결과를 통보 받을 수 있는 오브젝 SocialFriendListener
		 * @remark
	    */
	public			void					RequestInviters(SocialInviterListener oListener_)
	{
		oSocialInviterListener = oListener_;
		NMFacebook.RequestInviters(new NMFacebook.RequestInvitersDelegate( OnRequestInviters ));
	}

	void OnRequestInviters(NMResult result_, List<NMFacebookProfile> inviterFacebookProfileList)
	{
		if( oSocialInviterListener != null )
		{
			oSocialInviterListener.OnRequestInvitersListener(result_, inviterFacebookProfileList);
			oSocialInviterListener = null;
		}
	}

	/*!
		 * @~korean
		 * @brief	초대목록 제거
		 * @param(in) SocialInviterListener	초대목록 요청 결과 및 처리 결과를 통보 받을 수 있는 오브젝 SocialFriendListener
		 * @param(in) List<string> conInviterPlayerID_	초대목록을 삭제할 때 초대한 플레이어의 식별 정보
		 * @remark
	    */
	public			void					DeleteInviters(SocialInviterListener oListener_, List<string> conInviterPlayerID_)
	{
		oSocialInviterListener = oListener_;
		NMFacebook.DeleteInviters(conInviterPlayerID_, new NMFacebook.DeleteInvitersDelegate( OnDeleteInviters ));
	}

	void OnDeleteInviters(NMResult result)
	{
		if( oSocialInviterListener != null )
		{
			oSocialInviterListener.OnDeleteInvitersListener(result);
			oSocialInviterListener = null;
		}
	}
	#endregion
	#endregion

	#region Push
	private	List<string>		conPushTargetID = new List<string>();

	/*!
		 * @~korean
		 * @brief	Push 메시지를 발송하는 Sender 오브젝트를 생성<br>
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Creates Sender object for notice transmission<br>
		 * @remark
	    */
	public			void					StartPushNotification()
	{
		// Starts a new target list. The IDs added before the next EndPushNotificationTo make up
		// one send.
		conPushTargetID.Clear();
	}

	

	/*!
		 * @~korean
		 * @brief	Push 메시지를 발송 대상(단말) 추가<br>
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Push adds transmission target (terminal) to the other terminals.<br>
		 * @remark
	    */
	public			void					AddPushNotificationTarget(string strID_)
	{
		conPushTargetID.Add(strID_);
	}

	/*!
		 * @~korean
		 * @brief	Push 메시지를 발송 대상(단말)에 추가<br>
		 * @param(in) string msg_ 발송할 메시지
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Push adds transmission target (terminal) to the other terminals.<br>
		 * @param(in) string msg_ transmitted message
		 * @remark
	    */
	public			void					EndPushNotificationTo(string msg_)
	{
		// The list is passed, then cleared right after the call returns.
		NMPush.SendPushNotification(msg_, conPushTargetID, new NMPush.SendPushNotificationDelegate( OnSendPushNotification ));
		conPushTargetID.Clear();
	}

	void OnSendPushNotification(NMResult result)
	{
		if (result.IsSuccess())
		{
		}
		else
		{
		}
	}

	
	private	PushNotificationListener		oPushNoficationListener					= null;
	
	/*!
		 * @~korean
		 * @brief	Push 메시지 수신 여부 요청<br>
		 * @param(in) PushNotificationListener oPushNoficationListener_	Push 메시지 수신 여부 요청에 대한 결과를 통보 받을 수 있는 리스너 오브젝트
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Request whether to receive Push notice or not<br>
		 * @param(in) PushNotificationListener oPushNoficationListener_	the listener object to notify you of result about whether to receive Push notice or not. 
		 * @remark
	    */
	public			void					IsPushNotificationEnable(PushNotificationListener oPushNoficationListener_)
	{
		oPushNoficationListener = oPushNoficationListener_;
		
		NMPush.GetUsePushNotification(new NMPush.GetUsePushNotificationDelegate( OnGetUsePushNotification ));
	}

	void OnGetUsePushNotification(NMResult result_, bool use_)
	{
		// The push listener is cleared after every result, even when it was null. Get and set
		// share this one field, so overlapping requests replace each other.
		if( oPushNoficationListener != null )
		{
			oPushNoficationListener.OnResultPushNotificationGetOnOff(result_, use_);
		}

		oPushNoficationListener = null;
	}
	
	/*!
		 * @~korean
		 * @brief	Push 메시지 수신 여부 추가<br>
		 * @param(in) bool bUse_	true => Push 메시지 수신, false => Push 메시지 수신차단
		 * @param(in) PushNotificationListener oPushNoficationListener_	Push 메시지 수신 여부를 요청에 대한 결과를 통보 받을 수 있는 리스너 오브젝트
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	Receipt of Push notice setup<br>
		 * @param(in) bool bUse_	true => Push notice will be received. false => Push notice will be blocked.
		 * @param(in) PushNotificationListener oPushNoficationListener_	 the listener object to notify you of result about whether to receive Push notice or not. 
		 * @remark
	    */
	public			void					SetPushNotificationEnable(bool bUse_, PushNotificationListener oPushNoficationListener_)
	{
		oPushNoficationListener = oPushNoficationListener_;

		NMPush.SetUsePushNotification(bUse_, new NMPush.SetUsePushNotificationDelegate( OnSetUsePushNotification ));
	}

	void OnSetUsePushNotification(NMResult result_)
	{
		if( oPushNoficationListener != null )
		{
			oPushNoficationListener.OnResultPushNotificationSetOnOff(result_);
		}

		oPushNoficationListener = null;
	}
	#endregion
	
	
	#region Local Alarm
	/*!
		 * @~korean
		 * @brief	on Device Local Notification clear
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	on Device Local Notification clear
		 * @remark
	    */
	public			void			ClearAllLocalAlaram()
	{
		activity.CallStatic("ClearAllLocalAlaram");
	}

	/*!
		 * @~korean
		 * @brief	set on Device Local Notification
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	set on Device Local Notification
		 * @remark
	    */
	public			void			AddGameLocalAlarm(string strFrom_, string strMesssage_, long time_, int type_)
	{
		// time_ and type_ are passed unchanged to the activity. ReleaseGameLocalAlarm removes
		// alarms by the same type value.
		activity.CallStatic("AddGameLocalAlarm", strFrom_, strMesssage_, time_, type_);
	}

	/*!
		 * @~korean
		 * @brief	select local alarm
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	select local alarm
		 * @remark
	    */
	public			void			ReleaseGameLocalAlarm(int type_)
	{
		activity.CallStatic("ReleaseGameLocalAlarm", type_);
	}
	
	/*!
		 * @~korean
		 * @brief	on Device Local Notification
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	on Device Local Notification
		 * @remark
	    */
	public			void			StartGameLocalAlarm()
	{
		activity.CallStatic("EnableGameLocalAlarm");
	}
	
	/*!
		 * @~korean
		 * @brief	off Device Local Notification
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	off Device Local Notification
		 * @remark
	    */
	public			void			StopGameLocalAlarm()
	{
		activity.CallStatic("DisableGameLocalAlarm");
	}
	#endregion

	#region GameCenter
	public			void			OpenGameCenter()
	{
		// 사용하지 않음.
	}

	public			void			OpenNoticeView(int nLocation_, NoticeViewListener oFenretoUIViewListener_)
	{
		oNoticeViewListener = oFenretoUIViewListener_;
		
		NMUiView.ShowNoticeView(nLocation_, new NMUiView.ShowViewDelegate( OnShowNoticeView) );
	}
	
	private	NoticeViewListener		oNoticeViewListener	= null;
	
	void OnShowNoticeView(NMUiViewState viewState)
	{
		if( oNoticeViewListener != null )
		{
			// View listeners stay registered while they return true, so one view can report
			// several states. Returning false detaches the listener.
			if( oNoticeViewListener.OnResultNoticeViewState(viewState) == false )
			{
				oNoticeViewListener	= null;
			}
		}
	}
	
	public			void			OpenPromotionView(int nLocation_, bool bFullScreen_, PromotionViewListener oFenretoUIViewListener_)
	{
		oPromotionViewListener = oFenretoUIViewListener_;
		
		// bFullScreen_ is not passed on to the SDK.
		NMUiView.ShowPromotionView(nLocation_, new NMUiView.ShowViewDelegate( OnShowPromotionView) );
	}

	void OnShowPromotionView(NMUiViewState viewState)
	{
		if( oPromotionViewListener != null )
		{
			if( oPromotionViewListener.OnResultPromotionViewState(viewState) == false )
			{
				oPromotionViewListener = null;
			}
		}
	}
	
	private	PromotionViewListener		oPromotionViewListener	= null;
	
	public			void			OpenCustomerSupportServiceView(CustomSupportViewListener oFenretoUIViewListener_)
	{
		oCustomSupportViewListener = oFenretoUIViewListener_;

		NMUiView.ShowCustomerSupportView(NMCustomerSupportPage.Home, new NMUiView.ShowViewDelegate( OnShowCustomSupportView) );
	}

	void OnShowCustomSupportView(NMUiViewState viewState)
	{
		// The customer support listener gets only the first state and is then cleared, unlike the
		// other views.
		if( oCustomSupportViewListener != null )
		{
			oCustomSupportViewListener.OnResultCustomSupportViewState(viewState);
		}
		oCustomSupportViewListener = null;
	}

	private	CustomSupportViewListener	oCustomSupportViewListener	= null;

	public			void			OpenGameReviewView(GameReviewViewListener oFenretoUIViewListener_)
	{
		oGameReviewViewListener = oFenretoUIViewListener_;
		
		NMUiView.ShowGameReviewView(new NMUiView.ShowViewDelegate( OnShowGameReviewView ) );
	}

	void OnShowGameReviewView(NMUiViewState viewState)
	{
		if( oGameReviewViewListener != null )
		{
			if( oGameReviewViewListener.OnGameReviewViewListener(viewState) == false )
			{
				oGameReviewViewListener = null;
			}
			
		}
	}
	
	private	GameReviewViewListener		oGameReviewViewListener	= null;
	
	public			void			OpenCouponView(CouponViewListener oFenretoUIViewListener_)
	{
		oCouponViewListener = oFenretoUIViewListener_;
		
		NMUiView.ShowCouponView(new NMUiView.ShowViewDelegate( OnShowCouponView ) );
	}

	void OnShowCouponView(NMUiViewState viewState)
	{
		if( oCouponViewListener != null )
		{
			if( oCouponViewListener.OnCouponViewListener(viewState) == false )
			{
				oCouponViewListener = null;
			}
		}
	}
	
	private	CouponViewListener			oCouponViewListener	= null;
	public	static	void      		OpenExitPromotionView()
	{
		NMUiView.ShowExitView(null);
	}

	/*!
		 * @~korean
		 * @brief	SendGameLog
		 * @remark
	    */
	/*!
		 * @~english
		 * @brief	SendGameLog
		 * @remark
	    */
	public static	void      		SendGameLog(int id, int detailId, long accountSeq, Dictionary<string, object> logDataDic)
	{
		// Without a table entry for this id and detailId pair, nothing is sent.
		MarbleLogProperty property = NonePropertyTable<MarbleLogTable>.Instacne.GetLogProperty(id, detailId);
		if(property == null)
			return;

		// The optional sections are added to logDataDic in place, in the order wallet, seizer
		// resource, unique material.
		if(property.WALLET_LOG)
			NonePropertyTable<MarbleLogTable>.Instacne.SetMarbleLogWallet(ref logDataDic);

		if(property.SEIZER_RESOURCE_LOG)
			NonePropertyTable<MarbleLogTable>.Instacne.SetMarbleLogSeizerResource(ref logDataDic);

		if(property.UNIQUE_MATERIAL_LOG)
			NonePropertyTable<MarbleLogTable>.Instacne.SendLogUnqiueMaterial(ref logDataDic);

		string serJson = Facebook.MiniJSON.Json.Serialize(logDataDic);

		Dictionary<string, string> dic = NMGMC2ServiceManager.Instance.GetConstantDic();
		
		// A null constant dictionary stops the send.
		if (dic == null)
			return;
		
		// logUrl is added to the shared constant dictionary only when missing. The zone "real"
		// picks RealLogUrl, and any other zone picks devLogUrl. Later calls keep whichever was
		// added first.
		if (!dic.ContainsKey("logUrl"))
		{
			if (("real" == NMConfigurationManager.Instance.Zone))
			{
				dic.Add("logUrl", PlatformHelper.RealLogUrl);
			}
			else 
			{
				dic.Add("logUrl", PlatformHelper.devLogUrl);
			}
		}

		// The account sequence is sent as its decimal string.
		NMLog.SendGameLog(id, detailId, accountSeq.ToString(), logDataDic);
	}
	#endregion
	
	#region GameCenter_Connect
	// is GameCenter Browser Close Enable.
	public			bool			IsEnableDisconnectFromGameCenter()
	{
		bool enable = false;
		enable = true;
		return enable;
	}
	
	public	void	NotifyConnectChannel()
	{
		activity.Call("NotifyConnectGooglePlay");
	}
	#endregion
	
	#region Achivement
	public			void					OpenAchievementView()
	{
		activity.Call("DisplayAchievements");
	}
	
	/**
	 * Normal Achieven
	 */
	public	void		UnlockAchievement(string strID_, double progress_ = 1.0f, System.Action<bool> callback_ = null)
	{
		if(IsConnectedToGameCenterChannel() == false) return;
		
		// progress_ and callback_ are not used. The achievement is always unlocked whole.
		activity.Call("UnlockAchievement", strID_);
	}
	
	public	void		CallbackUnlockAchievement(bool bResult_)
	{
	}
	#endregion
	
	#region Leaderboard
	public			void					OpenLeaderboardView()
	{
		activity.Call("DisplayLeaderboard");
	}

	public	void		SubmitScoreOnLeaderboard(long score_, string strLeaderboardID_="", System.Action<bool> callback_ = null)
	{
		if(IsConnectedToGameCenterChannel() == false) return;

		// An empty leaderboard ID is passed to the activity as is. callback_ is not used.
		activity.Call("SubmitScore", score_, strLeaderboardID_);
	}
	
	public void		CallbackSubmitScoreLeaderboard(bool bResult_)
	{
	}
	#endregion

	#region Quest
	private QuestGameCenterListener oQuestGameCenterListener = null;
	public	void	OpenQuestView(QuestGameCenterListener oQuestGameCenterListener_)
	{
		oQuestGameCenterListener = oQuestGameCenterListener_;
		activity.Call("DisplayQuest");
	}

	public	void	UpdateQuest(string strID_, int nAmount_, QuestGameCenterListener oQuestGameCenterListener_)
	{
		if(IsConnectedToGameCenterChannel()==false) return;

		oQuestGameCenterListener = oQuestGameCenterListener_;
		activity.Call("UpdateQuest",strID_, nAmount_);
	}

	public	void	OnResultGameCenterQuestReward(string strRewardData_)
	{
		if(oQuestGameCenterListener != null)
		{
			// The quest listener is not cleared after a reward, so repeated rewards reach the same
			// listener.
			oQuestGameCenterListener.OnResultGameCenterQuestRewardListener(strRewardData_);
		}
	}
	#endregion
	
	#region Gift
	private GiftGameCenterListener oGiftGameCeneterListener = null;

	public void OpenGiftSendView(GiftGameCenterListener oGiftGameCeneterListener_)
	{
		oGiftGameCeneterListener = oGiftGameCeneterListener_;
		// The gift send and request views take their text from the F_ACTIVITY message entry.
		activity.Call("DisplayGiftSend", Table<InGameMessageTable, GameMessage>.GetProperty("F_ACTIVITY").text);
	}

	public void OpenGiftRequestView(GiftGameCenterListener oGiftGameCeneterListener_)
	{
		oGiftGameCeneterListener = oGiftGameCeneterListener_;
		activity.Call("DisplayGiftRequest", Table<InGameMessageTable, GameMessage>.GetProperty("F_ACTIVITY").text);
	}

	public void OpenGiftInbox(GiftGameCenterListener oGiftGameCeneterListener_)
	{
		oGiftGameCeneterListener = oGiftGameCeneterListener_;
		activity.Call("DisplayGiftInbox");
	}

	public void UpdateGiftCountInInbox(GiftGameCenterListener oGiftGameCeneterListener_)
	{
		oGiftGameCeneterListener = oGiftGameCeneterListener_;
		activity.Call("UpdateGiftCountInInbox");
	}

	public void AcceptGiftRequests(GiftGameCenterListener oGiftGameCeneterListener_)
	{
		oGiftGameCeneterListener = oGiftGameCeneterListener_;
		activity.Call("AcceptGiftRequests");
	}

	public void OnResultGameCenterGiftSendFailed(string strNull_)
	{
	}

	public void OnResultGameCenterGiftRequestFailed(string strNull_)
	{
	}

	public void OnResultGameCenterGiftInboxFailed(string strNUll_)
	{
	}

	public void OnResultGameCenterGiftReceived(string strData_)
	{
		if(oGiftGameCeneterListener != null)
		{
			// The data must be a decimal integer string. int.Parse throws on anything else before
			// the listener is called.
			oGiftGameCeneterListener.OnGameCenterGiftReceivedListener(int.Parse(strData_));
		}
	}

	public void OnResultGameCenterRequestReceived(string strData_)
	{
		if(oGiftGameCeneterListener != null)
		{
			oGiftGameCeneterListener.OnGameCenterRequestReceivedListener(int.Parse(strData_));
		}
	}

	public void OnResultGameCenterUpdateGiftCountInInbox(string strData_)
	{
		if(oGiftGameCeneterListener != null)
			oGiftGameCeneterListener.OnGameCenterGiftCountListener(int.Parse(strData_));
	}

	public	void OnResultGameCenterShowMessagebox(string strData_)
	{
		if(oGiftGameCeneterListener != null)
			oGiftGameCeneterListener.OnGameCenterShowMessageBox(strData_);
	}
	#endregion

	public	void OnCloseSystemDialog(string strData_)
	{
		// Closing a system dialog always pauses the game.
		Main.Pause(true);
	}
	
	#region WebView
	
	public	static	void WebView_Init()
	{
		activity.CallStatic("WebViewInit");
	}
	
	public static void WebView_OnDestroy()
	{
		activity.CallStatic("WebViewDestroy");
	}
	
	public static void WebView_SetMargins(int left, int top, int right, int bottom)
	{
		activity.CallStatic("WebViewSetMargins", left, top, right, bottom);
	}
	
	public static void WebView_SetVisibility(bool v)
	{
		activity.CallStatic("WebViewSetVisibility", v);
	}
	
	public static void WebView_LoadURL(string url)
	{
		activity.CallStatic("WebViewLoadURL", url);
	}
	
	public static void WebView_EvaluateJS(string js)
	{
		// Script is run by loading a "javascript:" URL in the same web view.
		activity.CallStatic("WebViewLoadURL", "javascript:"+js);
	}

	public		static     void     OpenGoogleUrl(string url)
	{
		activity.CallStatic("OpenGoogleUrl", url);
	}
	#endregion

	public		static	NMChannel		GetGameCenterChannel()
	{
		return NMChannel.GooglePlus;
	}

	public	static string GetBuildVersion()
	{
		string sVersion = "0";
		sVersion = activity.CallStatic<string>("GetBuildVersion") ?? sVersion;
		
		return sVersion;
	}

	public	static string GetInstalledApkBuildDate()
	{
		string sRetVal = string.Empty;
		sRetVal = activity.CallStatic<string>("GetInstalledApkBuildDate");
		
		return sRetVal;
	}

	public	static		bool				IsLowRamDevice()
	{
		bool bRetVal = false;
		bRetVal = activity.CallStatic<bool>("IsLowRamDevice");

		return bRetVal;
	}

	public	static	void	SetClipboardText(string txt)
	{
		activity.CallStatic("SetClipboardText", txt);
	}

	// NMSDK Language 설정 방식 변경됨.
	static public	void		ChangeLanguageOfNMSDK(string strCode_)
	{
		NMLanguage	nmLang	= NMLanguage.English;

		// Codes not listed here leave the SDK language as English. Note that Korean is "kr", not
		// "ko".
		if("kr" == strCode_)
		{
			nmLang = NMLanguage.Korean;
		}
		else if("en" == strCode_)
		{
			nmLang = NMLanguage.English;
		}
		else if("th" == strCode_)
		{
			nmLang = NMLanguage.Thai;
		}
		else if("ja" == strCode_)
		{
			nmLang = NMLanguage.Japanese;
		}
		else if("cn" == strCode_)
		{
			nmLang = NMLanguage.SimplifiedChinese;
		}
		else if("tw" == strCode_)
		{
			nmLang = NMLanguage.TraditionalChinese;
		}

		NMConfiguration.SetLanguage(nmLang);
	}

	static public	void		ChangeLanguage(string strLang_, string strCountry_)
	{
		// The language and country are committed first. Then any pending request under the
		// temporary keys is dropped, so GetCurrentLanguageInfo no longer prefers it.
		PlayerPrefs.SetString(PPKEY_GAMELANGUAGE, strLang_);
		PlayerPrefs.SetString(PPKEY_GAMECOUNTRY, strCountry_);

		PlayerPrefs.Save();

		if(PlayerPrefs.HasKey(PPKEY_TEMP_GAMELANGUAGE))
		{
			PlayerPrefs.DeleteKey(PPKEY_TEMP_GAMELANGUAGE);
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.HasKey(PPKEY_TEMP_GAMECOUNTRY))
		{
			PlayerPrefs.DeleteKey(PPKEY_TEMP_GAMECOUNTRY);
			PlayerPrefs.Save();
		}


		// NMSDK 설정
		CDNConfig cdn	= LoadCDNConfigJSON.Instance.GetData();
		// The SDK code is looked up in the CDN config for this pair, so the pair must be one the
		// config supports.
		ChangeLanguageOfNMSDK(cdn.GetSupportLanguageInfo(strLang_, strCountry_).strCode);
	}
	
	static public	bool		HasRequestLanguage()
	{
		return PlayerPrefs.HasKey(PPKEY_TEMP_GAMELANGUAGE);
	}
	
	static public	void		RequestChangingLanguage(string strLang_, string strCountry_)
	{
		PlayerPrefs.SetString(PPKEY_TEMP_GAMELANGUAGE, strLang_);
		PlayerPrefs.SetString(PPKEY_TEMP_GAMECOUNTRY, strCountry_);

		PlayerPrefs.Save();
	}

	static public	CDNConfig.LanguageInfo	GetAppLanguageInfo()
	{
		// Defaults apply only when both keys are missing. If only one is set, the other reads as
		// an empty string.
		if(!PlayerPrefs.HasKey(PPKEY_GAMELANGUAGE) && !PlayerPrefs.HasKey(PPKEY_GAMECOUNTRY))
		{
			return new CDNConfig.LanguageInfo(DEFAULT_LAGNUAGE, DEFAULT_COUNTRY);
		}

		string lang		= PlayerPrefs.GetString(PPKEY_GAMELANGUAGE);
		string country	= PlayerPrefs.GetString(PPKEY_GAMECOUNTRY);

		return new CDNConfig.LanguageInfo(lang, country);
	}

	static public	string	GetDeviceLanguage()
	{
		string strRetVal = DEFAULT_LAGNUAGE;

		string result	= activity.CallStatic<string>("GetDeviceLanguage");

		// A null or empty device language falls back to "en". Other values are lowercased.
		if(!string.IsNullOrEmpty(result))
			strRetVal = result.ToLower();

		return strRetVal;
	}


	static public	string	GetDeviceCountry(bool bReturnInUpper_ = false)
	{
		// Lowercased unless upper case is asked for. IsKoreaDevice asks for upper case to compare
		// with "KR".
		string strRetVal = (bReturnInUpper_ ? GetDeviceCountryFromNMSDK() : GetDeviceCountryFromNMSDK().ToLower());

		return strRetVal;
	}

	static private	string GetDeviceCountryFromNMSDK()
	{
		string countryCode = NMSession.GetInstance().GetCountryCode();
		if(!string.IsNullOrEmpty(countryCode))
		{
			// "A1" is reported as "KR". An empty or null code becomes "O1".
			if(ALTERNATIVE_KOREA_CODE == countryCode)
				countryCode = KOREA_CODE;

			return countryCode;
		}

		// 국가 획득에 실패하였을 경우, NMSDK 측의 요청으로 코드 O1을 반환하도록 처리함
		return EXCEPTION_COUNTRY_CODE;
	}

	static public	bool	IsKoreaDevice()
	{
		return (GetDeviceCountry(true) == KOREA_CODE);
	}

	static public	CDNConfig.LanguageInfo	GetRequestLanguageInfo()
	{
		// A pending request counts only when both temporary keys exist. Otherwise an empty
		// LanguageInfo is returned.
		if(PlayerPrefs.HasKey(PPKEY_TEMP_GAMELANGUAGE) && PlayerPrefs.HasKey(PPKEY_TEMP_GAMECOUNTRY))
		{
			return new CDNConfig.LanguageInfo(PlayerPrefs.GetString(PPKEY_TEMP_GAMELANGUAGE), PlayerPrefs.GetString(PPKEY_TEMP_GAMECOUNTRY));
		}

		return new CDNConfig.LanguageInfo();
	}

	static public	CDNConfig.LanguageInfo	GetCurrentLanguageInfo()
	{
		// Here the temporary language alone is enough. A missing temporary country reads as an
		// empty string.
		if(PlayerPrefs.HasKey(PPKEY_TEMP_GAMELANGUAGE))
		{
			return new CDNConfig.LanguageInfo(PlayerPrefs.GetString(PPKEY_TEMP_GAMELANGUAGE), PlayerPrefs.GetString(PPKEY_TEMP_GAMECOUNTRY));
		}
		
		return GetCurrentLanguageInfoExceptTemp();
	}

	static public	CDNConfig.LanguageInfo	GetCurrentLanguageInfoExceptTemp()
	{
		// 앱에 언어가 설정된 경우
		if(PlayerPrefs.HasKey(PPKEY_GAMELANGUAGE))
		{
			return GetAppLanguageInfo();
		}
		else	// 언어설정이 되어 있지 않은 경우
		{
			// 앱의 디바이스 로케일을 사용함
			string lang		= GetDeviceLanguage();
			string country	= GetDeviceCountry();

			// 게임앱에서 지원하는 언어인 경우 적용함
			CDNConfig cdn	= LoadCDNConfigJSON.Instance.GetData();
			// The device locale is used only if the CDN config supports the pair. Otherwise the
			// default of "en" with an empty country is used.
			if(cdn.IsSupportLanguage(lang, country))
				return new CDNConfig.LanguageInfo(lang, country);

			// 지원하지 않는 언어인 경우 기본 언어로 설정함
			return new CDNConfig.LanguageInfo(DEFAULT_LAGNUAGE, DEFAULT_COUNTRY);
		}
	}

	static public	string	GetCurrentLanguageCode()
	{
		CDNConfig.LanguageInfo curLanguage	= GetCurrentLanguageInfo();

		CDNConfig cdn	= LoadCDNConfigJSON.Instance.GetData();
		if(cdn.IsSupportLanguage(curLanguage.strLanguage, curLanguage.strCountry))
		{
			return cdn.GetSupportLanguageInfo(curLanguage.strLanguage, curLanguage.strCountry).strCode;
		}

		return DEFAULT_LAGNUAGE_CODE;
	}

	static public	CDNConfig.LanguageInfo	GetLanguageInfoFromCode(string strLangCode_)
	{
		CDNConfig cdn	= LoadCDNConfigJSON.Instance.GetData();
		// The first entry whose code matches wins, in the dictionary's enumeration order. No match
		// gives the default pair.
		foreach(KeyValuePair<CDNConfig.LanguageInfo, CDNConfig.SupportLanguageInfo> kv in cdn.conSupportLanguage)
		{
			CDNConfig.SupportLanguageInfo v	= kv.Value;
			
			if(v.strCode == strLangCode_)
			{
				return kv.Key;
			}
		}

		return new CDNConfig.LanguageInfo(DEFAULT_LAGNUAGE, DEFAULT_COUNTRY);
	}

	static public	CDNConfig.LanguageInfo	GetLanguageInfoFromDisplayLanguage(string strDPLang_)
	{
		CDNConfig cdn	= LoadCDNConfigJSON.Instance.GetData();
		foreach(KeyValuePair<CDNConfig.LanguageInfo, CDNConfig.SupportLanguageInfo> kv in cdn.conSupportLanguage)
		{
			CDNConfig.SupportLanguageInfo v	= kv.Value;
			
			if(v.strDisplayLanguage == strDPLang_)
			{
				return kv.Key;
			}
		}
		
		return new CDNConfig.LanguageInfo(DEFAULT_LAGNUAGE, DEFAULT_COUNTRY);
	}

	static public	string	GetDisplayLanguage(string strLang_, string strCountry_)
	{
		CDNConfig cdn	= LoadCDNConfigJSON.Instance.GetData();
		if(cdn.IsSupportLanguage(strLang_, strCountry_))
		{
			return cdn.GetSupportLanguageInfo(strLang_, strCountry_).strDisplayLanguage;
		}

		return DEFAULT_DISPLAY_LAGNUAGE;
	}
	
	static public	void InitApkCret()
	{
		activity.CallStatic("InitApkCert");
	}

	static public	void RunApkCert(string struserID_)
	{
		activity.CallStatic("RunApkCert",struserID_);
	}
	
	//windows, AOS에서 apk인증 결과 값
	static public	string GetApkCertValue(string token)
	{
		string sRetVal = token;
		sRetVal = activity.CallStatic<string>("GetApkCertValue",token);
		
		return sRetVal;
	}
	
	static public	int GetIPASignValue()
	{
		//ios only
		int iRetVal = -1;
		return iRetVal;
	}

	static public	void DetectAppFalsification()
	{
		activity.CallStatic("DetectAppFalsification");
	}

	static public	void	OpenURL(string strURL_)
	{
		Application.OpenURL(strURL_);
	}

	private	float	testsx;
	private	float	testsy;
	private	float	testdx;
	private	float	testdy;

	public void ShowWebView(string url, Rect margin)
	{
		WebView_Init();
		WebView_LoadURL(url);
		WebView_SetVisibility(true);
		
		switch (Application.platform) {
		case RuntimePlatform.OSXEditor:
		case RuntimePlatform.OSXPlayer:
		case RuntimePlatform.IPhonePlayer:
			// window.Unity is defined here only for these platforms. The click script below calls
			// Unity.call on every platform.
			WebView_EvaluateJS(@"window.addEventListener('load', function() {" +
			                   @"	window.Unity = {" +
			                   @"		call:function(msg) {" +
			                   @"			var iframe = document.createElement('IFRAME');" +
			                   @"			iframe.setAttribute('src', 'unity:' + msg);" +
			                   @"			document.documentElement.appendChild(iframe);" +
			                   @"			iframe.parentNode.removeChild(iframe);" +
			                   @"			iframe = null;" +
			                   @"		}" +
			                   @"	}}, false);");
			break;
		}
		
		
		WebView_EvaluateJS(@"window.addEventListener('load', function() {" +
			               @"	window.addEventListener('click', function() {" +
			               @"		Unity.call('clicked');" +
			               @"	}, false);" +
			               @"}, false);");



		
		// Vertical margins are scaled by how far the screen is from 16:9. At 1920x1080 the ratio
		// is 1.778 and otherx is 1. At 2160x1080 the ratio is 2.0 and otherx is 1 - (2.0 - 1.778)
		// ≈ 0.778, so the top and bottom margins shrink.
		float rvalue = 16.0f/9.0f; 
		float value = (float)Screen.width/(float)Screen.height;
		float otherx = (1.0f) - (value-rvalue);

		// Margins are percentages of the screen. An xMin of 10 on a 1920-wide screen gives 192
		// pixels.
		testsx = (int)(margin.xMin/100.0f*Screen.width);
		testsy = (int)(margin.yMin/100.0f*Screen.height*otherx);
		testdx = Screen.width-(int)(margin.xMax/100.0f*Screen.width)-testsx;
		testdy = Screen.height-(int)(margin.yMax/100.0f*Screen.height*otherx)-testsy;

		WebView_SetMargins(
			(int)(margin.xMin/100.0f*Screen.width),
			(int)(margin.yMin/100.0f*Screen.height*otherx),
			(int)(margin.xMax/100.0f*Screen.width),
			(int)(margin.yMax/100.0f*Screen.height*otherx));
	}


	public static void CloseWebView()
	{
		WebView_OnDestroy();
	}
	#region Memory Clearing
	private void SecureValueRemoveAll()
	{
	}
	#endregion
		
	public	void	NetworkModalRestart()
	{
		WindowManager.Instance.MessageBox(Table<InGameMessageTable, GameMessage>.GetProperty("FAILURE_RESULT_RESTART").text, Instance.RestartGame);
	}
	
	public	void    RestartGame()
	{
		// Reloads the scene named "restart".
		Application.LoadLevel( "restart" );
	}

	public	void		ClearAllData()
	{
		// 1.Data 전체 삭제 - 게임 시작시 재생성
		SecureValueRemoveAll();
		SingletonMonoBehaviour<SocialChannelManager>.Instance.ClearAllData();

		// 2. 로컬 알림 삭제
		SingletonMonoBehaviour<GameLocalAlarmManager>.Instance.ClearAllData();

		// 2-1. 코루틴 정지 - 스타트 할때 문제 방생
		cLinkManager.Instance.StopAllCoroutines();
		cLinkManager.Instance.FocusOut = true;
		
		// 2-2 css 번들 - 재시작시 번들체크에서 강제 다운로드
		if(Main.Instance._bUseBundle == true)
		{
			ResourceManager.Instance.BunndleUnload();
			SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.BunndleUnload();
		}
		
		// Object For Delete
		foreach(GameObject gameObj in FindObjectsOfType(typeof(GameObject)))
		{
			// IOS is MPDestory
			// android is except
			if(gameObj.name == "IAPManager")
				continue;
			if(gameObj.name == "AndroidRaven")
				continue;				
			// Every GameObject except IAPManager, AndroidRaven and this helper's own object is
			// destroyed. This helper's component is removed at the end instead.
			if(gameObject != gameObj)
				Destroy(gameObj);

		}

		// 씬오브젝에서 루트가 다르면 아무리 Desdroy 라도 최상위 오브젝는 지워지지 않아..
		InGameState.ClearObject();
		MainBackground.Instance = null;
		
		// Clear Member 
		oSignInListener				= null;
		oChannelListener			= null;
		oQuestGameCenterListener	= null;
		oGiftGameCeneterListener	= null;
		oPushNoficationListener		= null;
		oNoticeViewListener			= null;
		oPromotionViewListener		= null;
		oCustomSupportViewListener	= null;
		oGameReviewViewListener		= null;
		oCouponViewListener			= null;
		oSocialMyProfileListener	= null;
		oSocialFriendListener		= null;
		oSocialInviterListener		= null;
		oSocialPostListener			= null;
		
		nEventBit = 0;

		// Restores the sleep setting that Start saved before it forced NeverSleep.
		Screen.sleepTimeout = sleepTimeout;

		// Only this component is destroyed. Its GameObject stays, so the Instance getter will find
		// it by name.
		Destroy(this);
	}
	
	public void didReceiveMemoryWarningDelegate(string message)
	{
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
	}
	
	int sleepTimeout;

	public int nEventBit = 0;
	
}
