/*
 * Reads a mailbox from a socket stream as a one-byte count followed by that many MailFromInfo
 * records, and collects them in m_listFrom.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("")]
public class MailBoxInfo
{
	public byte		m_Listcount;
	public List<MailFromInfo> m_listFrom = new List<MailFromInfo>();

	public		MailBoxInfo()
	{
		m_Listcount = 0;
		m_listFrom.Clear();
	}

	public uint PacketSize
	{
		get
		{
			// One byte for the count, then each record's size, so two records of 166 bytes give
			// 333.
			uint nSize = 1;
			for(int i = 0; i < m_listFrom.Count; ++i)
			{
				nSize += m_listFrom[i].PacketSize;
			}

			return nSize;
		}
	}

	public int Marshall(cSocketStream oBuffer)
	{
		int Result = 0;
		return Result;
	}

	public int Unmarshall(cSocketStream iBuffer)
	{
		int Result  = 0;
		Result  +=	iBuffer.Read(ref m_Listcount);
		// Records are appended, not replaced, so call Clear before reusing the object. The byte
		// count limits the box to 255 records.
		for(byte i = 0; i < m_Listcount; ++i)
		{
			MailFromInfo newInfo = new MailFromInfo();
			Result  +=	newInfo.Unmarshall(iBuffer);
			m_listFrom.Add(newInfo);
		}

		return Result;
	}

	public void Clear()
	{
		m_Listcount  =	0;
		m_listFrom.Clear();
	}
}
