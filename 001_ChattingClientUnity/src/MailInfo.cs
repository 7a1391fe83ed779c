/*
 * Holds one mail entry loaded from JSON or from the protobuf MailInfo message, including the
 * attached item index and count, the read status and an expiry in minutes. Each non-null load
 * stamps ExpireMinSceneTime with realtimeSinceStartup, so the expiry can be measured on the local
 * clock.
 */
using UnityEngine;
using System;

[AddComponentMenu("")]
public class MailInfo
{
	public enum e_MailStatus
	{
		NOT_READ = 0,
		READ,
		TAKE_ITEM,
	}

	private long m_MailIdx = 0;
	private ulong m_FromUUID = 0;
	/// <summary>
	/// Has no initializer and is not reset by Clear, so it stays null until a protobuf load or the
	/// setter assigns it. The JSON path never sets it.
	/// </summary>
	private string m_FromName;

	private long m_SendDatePassSec = 0;

	private uint m_Index = 0;		//캐릭터 , 펫 아이템
	private int m_Count = 0;
	private byte m_MailStatus = 0;		// 0 : 읽지않음, 1 : 읽음, 2 : 첨부 아이템 수령
	private byte m_MailType = 0;
	private uint m_ExpireMin = 0;		// 만료 ~분
	/// <summary>
	/// Local realtimeSinceStartup seconds at the moment ExpireMin arrived. With ExpireMin 30
	/// received at 100 s, the 30 minutes end at 1900 s on this clock.
	/// </summary>
	private double m_ExpireMinSceneTime = 0.0;

	public MailInfo()
	{
	}

	public int Marshall(cSocketStream oBuffer)
	{
		int Result = 0;
		return Result;
	}

	public  int Unmarshall(cSocketStream iBuffer)
	{
		int Result = 0;
		return Result;
	}
	
	////////////////////////////////////////////////////////////////////////////
	// json
	public void HTTPMarshall()
	{
	}

	public void HTTPUnmarshall(JSONObject jObject)
	{
		// Clear runs before the null check, so null input zeroes the numeric fields. The sender
		// name, send time and expiry stamp are not reset.
		Clear();
		if (jObject == null)
		{
			return;
		}

		jObject.Read(ref m_MailIdx, "MailIdx");
		jObject.Read(ref m_FromUUID, "FromUUID");

		// The send time is read from the JSON key DateTime.
		jObject.Read(ref m_SendDatePassSec, "DateTime");
		jObject.Read(ref m_Index, "Index");
	
		jObject.Read(ref m_Count, "Count");
		jObject.Read(ref m_MailStatus, "MailStatus");
		jObject.Read(ref m_MailType, "MailType");
		jObject.Read(ref m_ExpireMin, "ExpireMin");
		m_ExpireMinSceneTime = UnityEngine.Time.realtimeSinceStartup;

	}


	public void PROTOUnmarshall(net.fenreto.dreamc.proto.MailInfo protoinfo)
	{
		// A null message returns before Clear and keeps the old values. MailStatus is never read
		// on this path, so Clear leaves it at 0.
		if (protoinfo == null)
			return;

		Clear();
		m_MailIdx = protoinfo.mailIdx;
		m_FromUUID = (ulong)protoinfo.fromUUID;
		m_SendDatePassSec = protoinfo.sendPassSec;
		m_Index = (uint)protoinfo.index;
		m_Count = protoinfo.count;

		m_MailType = (byte)protoinfo.mailType;
		m_ExpireMin = (uint)protoinfo.expireMin;
		m_FromName = protoinfo.fromName;
		m_ExpireMinSceneTime = UnityEngine.Time.realtimeSinceStartup;

	}

	private void Clear()
	{
		m_MailIdx = 0;
		m_FromUUID = 0;
		m_Index = 0;
		m_Count = 0;
		m_MailStatus = 0;
		m_MailType = 0;
		m_ExpireMin = 0;
	}



	public long MailIdx { get { return m_MailIdx; } set { m_MailIdx = value; } }
	public ulong FromUUID { get { return m_FromUUID; } set { m_FromUUID = value; } }

	public string FromName { get { return m_FromName; } set { m_FromName = value; } }
	public long SendDatePassSec { get { return m_SendDatePassSec; } set { m_SendDatePassSec = value; } }

	public uint Index { get { return m_Index; } set { m_Index = value; } }
	public int Count { get { return m_Count; } set { m_Count = value; } }
	public byte MailStatus { get { return m_MailStatus; } set { m_MailStatus = value; } }
	public byte MailType { get { return m_MailType; } set { m_MailType = value; } }
	public uint ExpireMin { get { return m_ExpireMin; } set { m_ExpireMin = value; } }
	public double ExpireMinSceneTime { get { return m_ExpireMinSceneTime; } set { m_ExpireMinSceneTime = value; } }
}
