using UnityEngine;

/// <summary>
/// Reads the user confirm result, which is only a one-byte result code read from JSON.
/// </summary>
[AddComponentMenu("")]
class PKT_UserConfirmResult : cPacket
{
	public enum e_ResultCode
	{
		SUCCESS = 0,
		FAILURE_ALREADY_CONFIRM,			//Presence값이 지정되어있음
		FAILURE_ALREADY_JOIN,				//초대 이미 받아 들여졌음
		FAILURE_EXPIRE_TO_AUTHORIZED,		//Http 수신이 입력한 인증 키를 받은 시간으로부터 x초(일정 시간) 이상 지났음
		FAILURE_PROCESS_DB,					//DB 처리 중 실패
		FAILURE_USER_ERROR,					//유저정보 에러
		FAILURE_INVALID_USER_UID,
		FAILURE_INVALID_KEY,
		FAILURE_INVALID_VERSION,
		FAILURE_BANNED_ACCOUNT,
		FAILURE_ERROR,
		FAILURE_UNKNOWN
	}

	private byte          m_ResultCode;
    
	public PKT_UserConfirmResult()
	{
		PacketID = (uint)ePacketID.PKT_UserConfirmResult;
	}

	/// <summary>
	/// One byte, which matches the single result code byte this packet carries.
	/// </summary>
	public override uint PacketSize
	{
		get
		{
			return 1;
		}
	}

	public override void HTTPMarshall(ref JSONObject jObject)
	{
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
		jObject.Read(ref this.m_ResultCode,		"ResultCode"	);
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

	public byte ResultCode
	{
		get{ return m_ResultCode; }
		set{ m_ResultCode = value; }
	}
}
