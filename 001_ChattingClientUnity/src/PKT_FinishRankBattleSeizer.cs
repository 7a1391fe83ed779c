/// <summary>
/// Request packet that reports a finished rank battle to "seizer/finishrankbattleseizer", carrying
/// the win flag, pet live states, position and token in its payload. Its two overrides give the
/// CheckFinishPet base the pet count and the pet UIDs. Both come from the BattlePetList of the
/// PKT_FindRankBattleSeizerResult packet fetched through cPacketManager, so they reflect whatever
/// that result last unmarshalled.
/// </summary>
public class PKT_FinishRankBattleSeizer : CheckFinishPet
{
	private net.fenreto.dreamc.proto.Proto_FinishRankBattleSeizer m_payload = new net.fenreto.dreamc.proto.Proto_FinishRankBattleSeizer();
	
	public PKT_FinishRankBattleSeizer()
	{
		PacketID = (ushort)ePacketID.PKT_FinishRankBattleSeizer;
		ResultPacketID = (ushort)ePacketID.PKT_FinishRankBattleSeizerResult;
		PacketUrl = "seizer/finishrankbattleseizer";
	}
	
	public bool IsWin{ set{m_payload.isWin = value;} get{return m_payload.isWin;} }
	public long ToPetLiveState { set{m_payload.toPetLiveState = value;} }
	public int FromPetLiveState{ set{m_payload.formPetLiveState = value;} }
	public long BattlePosition{ set{m_payload.position = value;} }
	/// <summary>
	/// CharIndex lives only on this packet and is not copied into the payload.
	/// </summary>
	public int CharIndex { get;set; }
	
	public long Token { set{m_payload.token = value;} }
	
	public override object getPayload()
	{
		return m_payload;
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
	
	protected override int GetCheckCount()
	{
		PKT_FindRankBattleSeizerResult m_findfirstSeizerRank = cPacketManager.Instance.Allocate<PKT_FindRankBattleSeizerResult>((ushort)ePacketID.PKT_FindRankBattleSeizerResult);
		return m_findfirstSeizerRank.BattlePetList.Count;
	}

	protected override long GetPetUID(int index)
	{
		PKT_FindRankBattleSeizerResult m_findfirstSeizerRank = cPacketManager.Instance.Allocate<PKT_FindRankBattleSeizerResult>((ushort)ePacketID.PKT_FindRankBattleSeizerResult);
		// Indexing the list throws ArgumentOutOfRangeException for any index outside 0 to
		// GetCheckCount() - 1.
		return m_findfirstSeizerRank.BattlePetList[index].PetUID;
	}
}
