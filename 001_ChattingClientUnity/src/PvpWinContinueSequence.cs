/*
 * Victory window sequence whose back action sends a PvP start-info clear request to the server. A
 * failed result code for that request is shown in an OK message box.
 */
using UnityEngine;

public class PvpWinContinueSequence : GameSeqence
{
    public UILabel m_WinCountLabel;
    public UILabel m_GemCountLabel;

    private void Start()
    {
        // Outside in-game play the packet handler and packet action are never registered, so no
        // clear result is handled.
        if (IngamePlay.Instance == null)
        {
            return;
        }

        cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_PvpStartInfoClearResult, PvpStartInfoClearResult);
        AddPacketAction((uint)ePacketID.PKT_PvpStartInfoClear, (uint)ePacketID.PKT_PvpStartInfoClearResult);
    }

    private void OnActivateWindow()
    {

    }

    protected override void OnReturnBack()
    {
        cLinkManager.Instance.SendPvpStartInfoClear(false);
    }

    private void OnRetry()
    {

    }

    private int PvpStartInfoClearResult(cPacket packet, string jsonpacket)
    {
        PKT_PvpStartInfoClearResult pkt = (PKT_PvpStartInfoClearResult)packet;

        // A non-zero result code shows the table message for the packet and returns -1; zero
        // returns 0.
        if (pkt.ResultCode != 0)
        {
            WindowManager.Instance.MessageBox(ModalType.ModalType_OK, PacketResultMessageTable.Msg(pkt, null), null);

            return (-1);
        }

        return 0;
    }
}
