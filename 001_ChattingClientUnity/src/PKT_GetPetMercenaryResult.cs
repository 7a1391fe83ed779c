/*
 * Answer to the pet mercenary request, carrying a result code and the opponent's PetPvpInfo. Its
 * work happens in the static HTTPHandle, which either reports a failure in a message box or opens
 * the friend PvP info popup filled with the opponent.
 */
using UnityEngine;

[AddComponentMenu("")]
public class PKT_GetPetMercenaryResult : cPacket
{
    public enum e_ResultCode
    {
        SUCCESS           = 0,
        FAILURE_SESSION_FINISH,
        FAILURE_NOT_FOUND,
        FAILURE_NOT_ENOUGH_CHALLENGE_COUNT,
        FAILURE_CONFIRM_ERROR,
        FAILURE_UNKNOWN,
    }
	
    #region [Field] Interface Properties
    public byte m_ResultCode = 0;
    public PetPvpInfo m_Opponent = new PetPvpInfo();
    #endregion

    #region Properties

    public byte ResultCode
    {
        get { return m_ResultCode; }
        set { m_ResultCode = value; }
    }
    #endregion

    public PKT_GetPetMercenaryResult()
    {
        PacketID = (ushort)ePacketID.PKT_GetPetMercenaryResult;
    }

    #region IProtobuf Interface Implements

    #region HTTP

    /// <summary>
    /// Reads the instance that cPacketManager.Allocate returns for this packet ID, not the packet
    /// argument. Any nonzero code shows the message for that code and returns -1;
    /// FAILURE_CONFIRM_ERROR also retries login when the box is closed.
    /// </summary>
    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        var pkt = cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetPetMercenaryResult);
        PKT_GetPetMercenaryResult recvPacket = pkt as PKT_GetPetMercenaryResult;

        if (recvPacket.m_ResultCode > 0)
        {
            if (recvPacket.m_ResultCode == (int)e_ResultCode.FAILURE_CONFIRM_ERROR)
            {
                WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket), () => { cLinkManager.Instance.TryLogin(); });
            }
            else
            {
                WindowManager.Instance.MessageBox(PacketResultMessageTable.Msg(recvPacket));
            }
            return -1;
        }

        // Pvp Info 설정
        UIPopupPvpFriend popup = WindowManager.Instance.Modalbase.GetModalList<UIPopupPvpFriend>(ModalType.ModalType_PVPFriendInfo);

        // Returns -1 without opening anything when the popup is not in the modal list.
        if (popup == null)
        {
            return -1;
        }

        WindowManager.Instance.DoModal(ModalType.ModalType_PVPFriendInfo);

        popup.Init(recvPacket.m_Opponent);
        return 0;
    }

    #endregion

    public override void PROTOClear()
    {

    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {

    }
    #endregion
}
