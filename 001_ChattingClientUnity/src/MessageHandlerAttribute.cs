using System;

/// <summary>
/// Names the packet id a packet class handles; the same id its constructor sets as PacketID.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class MessageHandlerAttribute : Attribute
{
	public readonly short ID;

	public MessageHandlerAttribute(short id)
	{
		ID = id;
	}
}
