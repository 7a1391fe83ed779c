/*
 * A heartbeat result that refreshes the guild donation data cached in PKT_GetSeizerInfoResult. Its
 * properties expose the payload's donation list and its two member lists, my and other, directly.
 * HTTPHandle checks the result code first; a failure reports a connection failure and returns -1.
 * On success it clears each cached list, refills it with new objects filled by GameUtil.DeepCopy,
 * and then reports success. IsMySupportUser and IsOtherSupportUser search this packet's lists, not
 * the cached copies.
 */
using System.Collections.Generic;



#region Marshall

[MessageHandler((short)ePacketID.PKT_SeizerHeartBitResult)]
public class PKT_SeizerHeartBitResult : cPacket
{
    private net.fenreto.dreamc.proto.Proto_SeizerHeartBitResult m_PayLoad = new net.fenreto.dreamc.proto.Proto_SeizerHeartBitResult();

    public PKT_SeizerHeartBitResult()
    {
        PacketID = (ushort)ePacketID.PKT_SeizerHeartBitResult;
    }

    public byte ResultCode
    {
        get
        {
            return (byte)this.m_PayLoad.resultCode;
        }
    }


    public override object getPayload()
    {
        return m_PayLoad;
    }

    public override int getResultCode()
    {
        return this.m_PayLoad.resultCode;
    }

    public override List<net.fenreto.dreamc.proto.NotifyInfo> GetNotifyList()
    {
        return m_PayLoad.notifyList;
    }

    public override void PROTOClear()
    {
        if (this.m_PayLoad.notifyList != null)
        {
            this.m_PayLoad.notifyList.Clear();
        }
    }
    public override void PROTOMarshall()
    {

    }
    public override void PROTOUnmarshall()
    {

    }

    public List<net.fenreto.dreamc.proto.GuildSeizerTowerDonate> ListGuildSeizerTowerDonate
    {
        get
        {
            return m_PayLoad.towerDonate;
        }
    }

    public List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> MyListGuildSeizerTowerDonateMember
    {
        get
        {
            return m_PayLoad.myTowerDonateMember;
        }
    }

    /// <summary>
    /// Returns true when any entry in the my-member list has a userId equal to uid. A user who is
    /// not in the list gives false.
    /// </summary>
    public bool IsMySupportUser(long uid)
    {
        net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember donateMember = MyListGuildSeizerTowerDonateMember.Find(
                delegate(net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember x)
                {
                    return x.userId == uid;
                }
            );
        if (donateMember != null)
        {
            return true;
        }

        return false;
    }

    public List<net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember> OtherListGuildSeizerTowerDonateMember
    {
        get
        {
            return m_PayLoad.otherTowerDonateMember;
        }
    }

    /// <summary>
    /// 도움받기를 한 상태인데 계속 별모양인지 아닌지 판단하기 위해 실시간 도움받기 상태정보를 확인함.
    /// 도움받기를 한 상태에서 실시간 도움받기 리스트에 추가된 사실이 있으면 false, 
    /// 도움받기를 여전히 유저의 성이 한 번도 도움받지 않은 상태면 true를 반환함.
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public bool IsOtherSupportUser(long uid)
    {
        // Finding the user is not enough here: the first matching entry must also have donateState
        // equal to DONATE_MEMBER_EMPTY. A user who is absent from the list gives false.
        bool returnValue = false;
        net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember donateMember = OtherListGuildSeizerTowerDonateMember.Find(
                delegate(net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember x)
                {
                    return x.userId == uid;
                }
            );
        if (donateMember != null && donateMember.donateState == (int)GuildSeizerDonateType.DONATE_MEMBER_EMPTY)
        {
            returnValue = true;
        }

        return returnValue;
    }

    public static int HTTPHandle(cPacket packet, string jsonpacket)
    {
        // Works from the instance that Allocate returns for this packet's ID; the packet and
        // jsonpacket arguments are not read.
        PKT_SeizerHeartBitResult packetResult = (PKT_SeizerHeartBitResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_SeizerHeartBitResult);
        // Any code other than SUCCESS (0) stops here before the cache is touched, so the cached
        // lists keep their earlier contents.
        if (packetResult.ResultCode != (int)PKT_SeizerHeartBitResult.e_ResultCode.SUCCESS)
        {
            IngamePlay.Instance.CheckSeizerConnectFail();
            return -1;
        }

        PKT_GetSeizerInfoResult seizer = cPacketManager.Instance.GetSeizerInfoResult();
        // Each cached list is cleared before it is refilled, so after success it matches this
        // heartbeat; an empty list in the payload leaves the cached list empty.
        seizer.ListGuildSeizerTowerDonate.Clear();
        foreach (var item in packetResult.ListGuildSeizerTowerDonate)
        {
            net.fenreto.dreamc.proto.GuildSeizerTowerDonate data = new net.fenreto.dreamc.proto.GuildSeizerTowerDonate();
            // The cache gets a new object passed to DeepCopy as the target, not the payload's item
            // itself.
            GameUtil.DeepCopy(item, data);

            seizer.ListGuildSeizerTowerDonate.Add(data);
        }

        seizer.MyListGuildSeizerTowerDonateMember.Clear();
        foreach (var item in packetResult.MyListGuildSeizerTowerDonateMember)
        {
            net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember data = new net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember();
            GameUtil.DeepCopy(item, data);

            seizer.MyListGuildSeizerTowerDonateMember.Add(data);
        }


        seizer.OtherListGuildSeizerTowerDonateMember.Clear();
        foreach (var item in packetResult.OtherListGuildSeizerTowerDonateMember)
        {
            net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember data = new net.fenreto.dreamc.proto.GuildSeizerTowerDonateMember();
            GameUtil.DeepCopy(item, data);

            seizer.OtherListGuildSeizerTowerDonateMember.Add(data);
        }

        // Success is reported only after all three lists have been refilled.
        IngamePlay.Instance.CheckSeizerConnectSuccess();

        return 0;
    }

	public enum e_ResultCode
	{
        SUCCESS = 0,
        FAILURE_NOT_SEIZER_INIT = 1,
        FAILURE_UNKNOWN = 2,
	};
}

#endregion
