/*
 * Request packet for claiming a quest reward. Awake sets the request and result IDs and the
 * endpoint path, and SetQuestID writes the quest ID into the payload that getPayload returns. The
 * public name and reward fields live outside that payload.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_GoogleQuest : cPacket
{
    private Proto_TakeGoogleQuestReward payload = new Proto_TakeGoogleQuestReward();

	public string strQuestName;
	public int nRewardType;
	public int nRewardCount;

	public PKT_GoogleQuest ()
	{}
	
	void Awake()
	{
        PacketID = (uint)ePacketID.PKT_Google_Take_QuestReward;

		ResultPacketID = (uint)ePacketID.PKT_Google_Take_QuestRewardResult;
		PacketUrl   = "takegooglequestreward";
	}
			
	public override void  HTTPMarshall(ref JSONObject jObject) { }
	public override void  HTTPUnmarshall(JSONObject jObject) { }
			
	public override void  PROTOClear() { }
	public override void  PROTOMarshall() { }
	public override void  PROTOUnmarshall() { }

    public override object getPayload() { return payload; }

	/// <summary>
	/// The quest ID goes only into the payload; it is not stored in any of the public fields.
	/// </summary>
	public void SetQuestID( int nID_ )
	{
        payload.questId = nID_;
	}

	public void PrintDebug()
	{
        
	}
}
