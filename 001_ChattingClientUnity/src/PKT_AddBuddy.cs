/*
 * Builds the add-buddy request sent to buddy/addbuddy and answered by PKT_AddBuddyResult. UserUID
 * and IsAccept read and write the Proto_AddBuddy payload directly, so no marshalling step copies
 * them.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public class PKT_AddBuddy : cPacket
{
	private Proto_AddBuddy payload = new Proto_AddBuddy();

	public PKT_AddBuddy()
	{
		this.PacketID = (uint)ePacketID.PKT_AddBuddy;
		this.ResultPacketID = (uint)ePacketID.PKT_AddBuddyResult;
		this.PacketUrl= "buddy/addbuddy";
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

	public long UserUID
	{
		get
		{
			return payload.userId;
		}
		set
		{
			payload.userId = value;
		}	
	}

	public bool IsAccept
	{
		get
		{
			return payload.isAccept;
		}
		set
		{
			payload.isAccept = value;
		}	
	}

	/// <summary>
	/// Returns the same instance that the properties modify.
	/// </summary>
	public override object getPayload()
	{
		return payload;
	} 
}
