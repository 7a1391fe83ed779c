/// <summary>
/// What a packet handler returns: SUCCESS once the answer is handled, ERROR when the answer
/// carried a failure code.
/// </summary>
public enum cPacketExcuteErrorCode
{
	SUCCESS = cPacketManager.PACKET_EXECUTE_COMPLETE,
	ERROR = -1,
}
