/*
 * Decodes the pet book reply into one entry per pet library row. PROTOUnmarshall clears the
 * previous entries and stops if the result code fails. It then takes the collectInfo byte array,
 * or an empty one when no book arrived. SetData reads two flag bits per library row to build
 * PetBookList and PetBookDic. PROTOClear runs before a decode to empty the notify list and drop
 * the old book.
 */
using UnityEngine;
using System;
using System.Collections;  //*Required Enumerators
using System.Collections.Generic;  //*List<T>
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GetPetBookResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS = 0,
        FAILURE_UNKNOWN = 1,
    }

    public PKT_GetPetBookResult()
    {
        PacketID = (UInt32)ePacketID.PKT_GetPetBookResult;
    }

    //UI갱신
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        cPacket.ActionEventPanel(packet.PacketID, "GetPetBookResult");
        return 0;
    }

    public override void PROTOClear()
    {
        if (m_PayLoad.notifyList != null)
            m_PayLoad.notifyList.Clear();

        // The pet book is dropped here, so a decode that lacks one leaves it null and
        // PROTOUnmarshall treats it as an empty book.
        m_PayLoad.petBook = null;
    }

    public override void PROTOMarshall()
    {
       
    }

    public override void PROTOUnmarshall()
    {
        Clear();

        // On failure, PetBook stays null and both collections stay empty after Clear.
        if (getResultCode() != (int)e_ResultCode.SUCCESS)
            return;

        UserInfoPetBook tPetBook = m_PayLoad.petBook;
        m_PetBook = tPetBook != null ? tPetBook.collectInfo : new byte[0];

        SetData();
    }

    void SetData()
    {
        for (int i = 0; i < Table<PetLibraryTable, PetLibraryProperty>.DataList.Length; i++)
        {
            PetLibraryProperty properyInfo = Table<PetLibraryTable, PetLibraryProperty>.DataList[i];
            PetProperty petProperty = Table<PetTable, PetProperty>.GetProperty(properyInfo.PetIndex);

            // Library IDs start at 1, so the row with ID 1 maps to byte 0 of the collected array.
            int idx = properyInfo.ID - 1;

            if (petProperty == null || properyInfo == null)
                continue;

            bool exp = false;
            bool get = false;

            // A row past the array's length gets both flags false. Bit 0x1 sets exp and bit 0x2
            // sets get: a byte of 0x3 sets both flags, and 0x2 sets only get.
            if (m_PetBook.Length > idx)
            {
                if ((m_PetBook[idx] & 0x1) != 0)
                {
                    exp = true;
                }
                if ((m_PetBook[idx] & 0x2) != 0)
                {
                    get = true;
                }
            }

            PetBookItemInfo item = new PetBookItemInfo(exp, get, petProperty, properyInfo);
            // The list gets every row, but the dictionary keeps only the first entry for a
            // repeated ID.
            PetBookList.Add(item);

            if (!PetBookDic.ContainsKey(properyInfo.ID))
                PetBookDic.Add(properyInfo.ID, item);
        }
    }

    void Clear()
    {
        // Resets all decoded state, so a new decode never appends to the previous list.
        PetBookList.Clear();

        m_strPetBook = string.Empty;
        m_PetBook = null;


        PetBookDic.Clear();
    }

    public string strPetBook
    {
        get { return m_strPetBook; }
        set { m_strPetBook = value; }
    }
    public byte[] PetBook
    {
        get { return m_PetBook; }
        set { m_PetBook = value; }
    }
    public List<PetBookItemInfo> PetBookList
    {
        get { return m_PetBookList; }
    }
    public Dictionary<int,PetBookItemInfo> PetBookDic
    {
        get { return m_PetBookDic; }
    }

    public override System.Object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return m_PayLoad.resultCode;
    }

    public override List<NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    //-------------------
    //Fields
    private string m_strPetBook = string.Empty;

    /// <summary>
    /// Raw collected flags, one byte per library row in ID order; null until a decode succeeds.
    /// </summary>
    private byte[] m_PetBook;


    List<PetBookItemInfo> m_PetBookList = new List<PetBookItemInfo>();
    Dictionary<int, PetBookItemInfo> m_PetBookDic = new Dictionary<int, PetBookItemInfo>();

    private Proto_GetPetBookResult m_PayLoad = new Proto_GetPetBookResult();
}
