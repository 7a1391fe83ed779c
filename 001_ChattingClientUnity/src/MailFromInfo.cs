/*
 * Reads one mailbox entry from a socket stream in a fixed layout: two 64-bit ids, a 21-byte sender
 * name, a 128-byte snapshot and a gift flag.
 */
using UnityEngine;

[AddComponentMenu("")]
public class MailFromInfo
{
	private ulong		m_MailUID;
	private ulong		m_UserUID;
	private bool		m_bGift;

	private string		m_strFromName = string.Empty;
	private string		m_strSnapshot = string.Empty;

	public		MailFromInfo()
	{
		m_MailUID = 0;
		m_UserUID = 0;

		m_bGift = false;
	}

	/// <summary>
	/// Matches the Unmarshall layout: 8 + 8 + 21 + 128 + 1 = 166 bytes.
	/// </summary>
	public uint PacketSize { get { return 166; } }

	public int Marshall(cSocketStream oBuffer)
	{
		int Result = 0;
		return Result;
	}

	public int Unmarshall(cSocketStream iBuffer)
	{
		// Sums the return value of each Read in field order. Changing this order changes which
		// bytes land in which field.
		int Result  = 0;
		Result  +=	iBuffer.Read(ref m_MailUID);
		Result  +=	iBuffer.Read(ref m_UserUID);
		Result	+=	iBuffer.Read(out m_strFromName, 21);

		Result	+=	iBuffer.Read(out m_strSnapshot, 128);
		Result  +=	iBuffer.Read(ref m_bGift);
		return Result;
	}

	public ulong MailUID { get { return m_MailUID; } set { m_MailUID = value; } }
	public ulong UserUID { get { return m_UserUID; } set { m_UserUID = value; } }
	public string FromName { get { return m_strFromName; } set { m_strFromName = value; } }
	public string Snapshot { get { return m_strSnapshot; } set { m_strSnapshot = value; } }
	public bool Gift { get { return m_bGift; } set { m_bGift = value; } }

}
