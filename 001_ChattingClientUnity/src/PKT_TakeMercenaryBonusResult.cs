/*
 * Reply to the mercenary bonus request, filled only through HTTP: HTTPUnmarshall reads five named
 * JSON fields into the matching typed fields, and the protobuf hooks do nothing.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_TakeMercenaryBonusResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,							//성공
		FAILURE_CONFIRM_ERROR,					//구매 확인 실패
		FAILURE_NOT_ENOUGH_TIME,				//아직 시간이 남았음
		FAILURE_UNKNOWN
	}
	public byte		    ResultCode
	{
		get{ return m_ResultCode;}
		set{ m_ResultCode = value;}
	}

	public ushort		MaxMercenaryCardMoney
	{
		get{ return m_MaxMercenaryCardMoney;}
		set{ m_MaxMercenaryCardMoney = value;}
	}

	public ushort		MercenaryCardMoney
	{
		get{ return m_MercenaryCardMoney;}
		set{ m_MercenaryCardMoney = value;}
	}

	public uint		TakeBonusLeftSec
	{
		get{ return m_TakeBonusLeftSec;}
		set{ m_TakeBonusLeftSec = value;}
	}

	public uint		MercenaryCount
	{
		get{ return m_MercenaryCount;}
		set{ m_MercenaryCount = value;}
	}

	public int NotifyType
	{
		get{ return m_NotifyType; }
		set{ m_NotifyType = value; }
	}

	public UserInfo2Inven	UserInfo2Inven
	{
		get{ return m_UserInfo2Inven;}
		set{ m_UserInfo2Inven = value;}
	}
	byte		    		m_ResultCode;
	ushort					m_MaxMercenaryCardMoney;
	ushort					m_MercenaryCardMoney;
	uint					m_TakeBonusLeftSec;
	uint					m_MercenaryCount;
	/// <summary>
	/// Public field that is also reachable through NotifyType; no method here sets it.
	/// </summary>
	public int				m_NotifyType;

	/// <summary>
	/// Created empty and replaced only through the UserInfo2Inven setter; HTTPUnmarshall does not
	/// fill it.
	/// </summary>
	UserInfo2Inven			m_UserInfo2Inven = new UserInfo2Inven();

	public PKT_TakeMercenaryBonusResult()
	{
		PacketID = (uint)ePacketID.PKT_TakeMercenaryBonusResult;
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		// Each Read writes through ref into a field whose type matches, so the key strings must
		// match the keys in the server's JSON exactly; the result code can then be compared with
		// e_ResultCode.
		jObject.Read( ref this.m_ResultCode		, 	"ResultCode"			);
		jObject.Read( ref this.m_MaxMercenaryCardMoney    , "MaxMercenaryCardMoney" );
		jObject.Read( ref this.m_MercenaryCardMoney       , "MercenaryCardMoney" );
		jObject.Read( ref this.m_TakeBonusLeftSec         , "TakeBonusLeftSec" );
		jObject.Read( ref this.m_MercenaryCount           , "MercenaryCount" );
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
	}

	public override void PROTOUnmarshall()
	{
	}
}
