using UnityEngine;

/// <summary>
/// A packet whose body is one protocol message, held in payload. Requests name their result id
/// and url; results name only their own id.
/// </summary>
[AddComponentMenu("")]
public abstract class cProtoPacket<T> : cPacket where T : class, new()
{
	public T payload = new T();

	protected cProtoPacket(ePacketID id, ePacketID resultId = ePacketID.Packet, string url = null)
	{
		PacketID = (uint)id;
		ResultPacketID = (uint)resultId;
		PacketUrl = url;
	}

	// Forgets what the packet keeps beside the payload; callers refill the payload they hold.
	public virtual void Clear() { }

	public override object getPayload() { return payload; }

	// A result is decoded into a fresh message, so fields missing from the answer do not keep old values.
	public override void PROTOClear() { payload = new T(); }

	public override void PROTOMarshall() { }

	public override void PROTOUnmarshall() { }
}
