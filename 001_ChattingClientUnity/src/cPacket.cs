using UnityEngine;
using System.Collections.Generic;
using LitJson;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
	public abstract class cPacket : MonoBehaviour
	{
		/// <summary>
		/// Not read or changed in this class.
		/// </summary>
		public int RETRY_COUNT { get; set;}
		public enum CoreResultCode
		{
			///DreamCore 전용 result code  
			INVALID_SESSION_ID		= -100, 			//SESSION ID가 Session Table의 것과 일치하지 않음.
			INVALID_SESSION_ID_NULL = -102,				//SESSION ID가 넘어 오지 않거나 Session Table상에서 문제가 있음.
			DATABASE_MAINTENANCE	= -2,				//점검중
			DATABASE_ERROR	    	= -3,				//데이터베이스에 접근할수 없음.

			DATABASE_DDR_CONFIGURATION_INVALID = -500, 	//DDR 데이터베이스의 경우 Configuration 정보가 Config 테이블에 설정되어 있지 않거나 부정확함.

			OK								= 0,		//정상
			OK_WITH_NODATA					= 1,		//정상이지만 데이터가 없음. ex> 친구 인비테이션의 경우 목록이 없는 경우
			NEED_APP_UPDATE					= 10,		//클라이언트 어플리케이션을 업데이트 하도록 요청 
			NEED_ENCRYPTION_HEADER			= 11,		//클라이언트가 전송하는 패킷에 Encryption Header가 없음
			TOKEN_ISSUE_FAILED				= -10,		//게스트 슈퍼토큰을 발급하기 위한 준비 과정이 수행하지 않음. 
			SESSION_TOKEN_INVALID			= -11,		//Session Token이 Expires date가 지났거나 알고 리즘이나 시그니처에 문제 있음.  
			PLAY_TOKEN_INVALID				= -12,		//Play Token이 Expires date가 지났거나 알고 리즘이나 시그니처에 문제 있음.  

			APP_VERSION_DATA_NOT_EXISTS		= -20, 		//Application가 AppVersionTable (appversiontable)에 존재하지 않음. 

			CONFIG_LOAD_ERROR				= 900,		//config load error
			PURCHASE_ERROR					= 600,		//PURCHASE ERROR
			BILLING_SERVER_PARAMETER_ERROR	= 601,		//Billing Server로 넘겨준 파라미터가 잘못되었음. (HTTP_ERR_PARAM_400, HTTP_ERR_BAD_ACCEPT_406)
			BILLING_SERVER_INITIALIZE_ERROR	= 602,		//Billing Server에서 초기화에 실패
			BILLING_SERVER_DATABASE_ERROR	= 603,		//Billing Server에서 DB 처리 오류 
			BILLING_SERVER_GOODS_NOT_VALID	= 604,		//Goods가 유효하지 않음.
			BILLING_SERVER_VERIFICATION_ERROR = 605,	//Billing Server의 결제 검증 처리 오류
			BILLING_SERVER_ENCRYPT_ERROR	= 606,		//Billing Server의 Encrypt 처리 오류
			BILLING_SERVER_ENCRYPT_PARAMETER_ERROR	= 607, //Billing Server로 넘겨준 파라미터가 잘못되었음.
			BILLING_SERVER_VERIFICATION_TRANSACTIONS_EMPTY = 608, //결제 TID 리스트 누락
			BILLING_DB_SERVER_ERROR			= 609,		//Billing DB Server Error
			BILLING_CANCEL_ERROR			= 610,      //Cancel Error
			BILLING_CONSUME_ERROR			= 611,      //Billing_Consume_주요기능 실패
			BILLING_CONSUME_INIT_ERROR       = 612,      //빌링 컨슘 초기화 실패
			BILLING_CONSUME_PARAMETER_ERROR   = 613,      //Billing Consume 파라미터 오류
			BILLING_CONSUME_ENCRYPT_PARAMETER_ERROR = 614,      //Billing Consume 암호화 파라미터 오류
			BILLING_CONSUME_GOOGLE_VERIFIED_ERROR   = 615,     // Google Billing Consume 검증 오류
			BILLING_CONSUME_WRONG_STORE_TYPE   = 616,           //Billing Consume 스토어 타입 오류
			BILLING_CONSUME_TID_NOT_EXISTS   = 617,             //Billing Consume TID 가 없음
			BILLING_CONSUME_PURCHASE_ERROR   = 618,            //Billing Consume 결제 오류
			BILLING_CONSUME_RESULT_DB_ERROR  = 619,             //Billing Consume 결과 DB관련 오류
			/// <summary>
			/// Shares value 619 with the entry above, so converting 619 back to a name can yield
			/// either one.
			/// </summary>
			BILLING_CONSUME_RESULT_ERROR  = 619,             //Billing Consume 결과 DB관련 오류

			INVALID_SYNCHRONOUS_REQUEST		= 701,		//동기 실행이라 비동기 처리 할 수 없음

			UNKNOWN							= 999,
			SERVER_CLOSE					= 10000,
		}

		string m_packetUrl;
				
		private bool bUseCrypt = true;
		uint _PacketSize;
		uint _PacketID;
		uint _ResultPacketID;
		bool _IgnoreNullCheck;

		protected e_MarbleLog m_MarbleLogID;

		protected Dictionary <string, object> m_SendLogDic = new Dictionary <string, object> ();

		public string PacketUrl {get { return m_packetUrl; } set { m_packetUrl = value; }}

		public virtual uint PacketSize { get{ return _PacketSize; } set{ _PacketSize = value; } }

		public uint PacketID { get{ return _PacketID; } set{ _PacketID = value; } }

		public uint ResultPacketID { get{ return _ResultPacketID; } set{ _ResultPacketID = value; } }

		public bool IgnoreNullCheck { get{ return _IgnoreNullCheck; } set{ _IgnoreNullCheck = value; } }

		public bool UseCrypt { get{ return bUseCrypt; } set{ bUseCrypt = value; } }

		protected virtual e_MarbleLog GetMarbleLogID() { return m_MarbleLogID; }

		public virtual void HTTPUnmarshall( JSONObject jObject ) { }

		public virtual void HTTPMarshall( ref JSONObject jObject ) { }

		public abstract void PROTOUnmarshall();

		public abstract void PROTOClear ();

		public abstract void PROTOMarshall();

		/// <summary>
		/// Sends one usage log to the platform only for an OK reply whose log ID has a table entry
		/// and whose subclass fills the fields; returns false otherwise.
		/// </summary>
		public bool SendLog ()
		{
			if (m_SendLogDic == null)
				m_SendLogDic = new Dictionary <string, object> ();

			if (getResultCode () != (int)cPacket.CoreResultCode.OK)
				return false;

			if (NonePropertyTable <MarbleLogTable>.Instacne.LogDic.ContainsKey (GetMarbleLogID ()) == false)
				return false;

			MarbleLogProperty sProperty = NonePropertyTable <MarbleLogTable>.Instacne.LogDic [GetMarbleLogID ()];

			if (sProperty == null)
				return false;

			// Cleared before filling so entries left by an earlier failed call are not resent.
			m_SendLogDic.Clear ();

			// Local time, formatted like "2024-01-31 13:05:09", is always the first field.
			string now = System.DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" );
			m_SendLogDic.Add ("Now", now);

			// A subclass can veto the log by returning false after adding its fields.
			if (SetMarbleLog (ref m_SendLogDic) == false)
				return false;

			PlatformHelper.SendGameLog (sProperty.LogID , sProperty.LogDetailID , cLinkManager.Instance._UserUID , m_SendLogDic);

			m_SendLogDic.Clear();

			return true;
		}

		//override 로그 보낼데이터 셋팅
		//아래 리스트에 셋팅 후 true, 실패 false
		public virtual bool SetMarbleLog (ref Dictionary <string, object> list) { return true; }

		public static Notify m_NotifyInfo = new Notify();

		public void NotifyUnmarshall()
		{
			// Shared by all packets, so each unmarshal replaces the notices of the previous
			// packet.
			m_NotifyInfo.Clear();

			m_NotifyInfo.ProtoUnmarshall(GetNotifyList(), _PacketID);
		}

		public static Notify Notify_nfo {get { return m_NotifyInfo; }}
		private static int m_CoreResultCode = (int)CoreResultCode.OK;
		//packet공용에러처리
		public static bool ResultCodeUnmarshall( int ResultCode ) 
		{ 
			// Session mismatch, missing session and unknown error all show a modal whose only
			// action restarts the game; the caller gets false and should stop handling the reply.
			switch (ResultCode) {
			case (int)cPacket.CoreResultCode.INVALID_SESSION_ID: //SESSION ID가 Session Table의 것과 일치하지 않음.
			case (int)cPacket.CoreResultCode.INVALID_SESSION_ID_NULL: //SESSION ID가 넘어 오지 않거나 Session Table상에서 문제가 있음.
			case (int)cPacket.CoreResultCode.UNKNOWN: //알 수 없는 오류
				// 계정 종료 메세지 팝업
				string strMSG = string.Format("{0}.{1}" , "CoreResultCode" , ((CoreResultCode)ResultCode).ToString());
				WindowManager.Instance.DoModal (ModalType.ModalType_NewOK, Table<PacketResultMessageTable, PacketResultMessage>.GetProperty (strMSG).text, PlatformHelper.Instance.RestartGame);
				return false;
			default:
				return true;
			}
		}

		public delegate void PacketActionDelegate();

		private PacketActionDelegate m_packetactionFunc = null;

		public void AddPacketAction( PacketActionDelegate call )
		{
			if( m_packetactionFunc == null )
			{
				m_packetactionFunc = call;
				return;
			}

			// Removing before adding keeps a delegate from being queued twice, so repeated
			// registration still runs it once.
			m_packetactionFunc -= call;
			m_packetactionFunc += call;
		}

		public void ClearPacketAction()
		{
			m_packetactionFunc = null;
		}

		public void RemovePacketAction( PacketActionDelegate call )
		{
			if( m_packetactionFunc == null )
				return;

			m_packetactionFunc -= call;
		}

        public void PacketAction()
        {
            // The manager is told before the delegate check, so a packet with no actions is still
            // handed over.
            cPacketManager.Instance.ReservationAction( this );
            if( m_packetactionFunc == null )
                return;

            m_packetactionFunc();
            // Only the success path records this packet as the retry target; the failure path
            // below leaves the previous one in place.
            cLinkManager.Instance.RetryPacket = this;
        }

        public void FailPacketAcition()
        {
            cPacketManager.Instance.ReservationAction( this );
            if( m_packetactionFunc == null )
                return;
            
            m_packetactionFunc();
        }

		//패킷리턴 처리패널 리스트(처리는 최상위 윈도우만 처리한다)
		public static Dictionary <uint, List <GameObject>> m_EventPanel = new Dictionary<uint, List<GameObject>> ();

		public static void AddEventPanel( uint id, GameObject obj )
		{
			if (m_EventPanel.ContainsKey (id) == false) 
			{
				List <GameObject> objList = new List<GameObject> ();
				objList.Add (obj);
				m_EventPanel.Add (id, objList);
			} 
			else 
			{
				// Destroyed panels compare equal to null in Unity, so stale entries are pruned
				// here before the duplicate check.
				m_EventPanel[id].RemoveAll( x => x == null );

				if( m_EventPanel[id].Contains (obj) == true ) return;
				m_EventPanel[id].Add (obj);
			}
		}

		/// <summary>
		/// Leaves an empty list in place when the last panel is removed.
		/// </summary>
		public static void RemoveEventPanel( uint id, GameObject obj )
		{
			if (m_EventPanel.ContainsKey (id) == false) 
				return;

			m_EventPanel [id].Remove (obj);
		}

		public static void ActionEventPanel( uint id, string funcname )
		{
			if (m_EventPanel.ContainsKey (id) == false) 
				return;

			List <GameObject> objList = m_EventPanel [id];

			if( objList == null )
				return;
			
			foreach( GameObject var in objList )
			{
				// Entries can be destroyed after registration, since this path does not prune the
				// list.
				if( var == null ) continue;
				if( var.activeInHierarchy == false ) continue;

				var.SendMessage(funcname, SendMessageOptions.DontRequireReceiver);

				// Only the first live, active panel in the list receives the message, so list
				// order decides which screen handles the reply.
				break;
			}
		}

		public virtual object getPayload () { return null; }
		/// <summary>
		/// Default is OK, so packets that do not override it always pass the OK check in SendLog.
		/// </summary>
		public virtual int getResultCode () { return (int)CoreResultCode.OK; }

		public virtual List<NotifyInfo> GetNotifyList () { return null; }
	}
