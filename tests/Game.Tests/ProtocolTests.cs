/*
 * Checks the game's protocol serializer by writing messages to a memory stream and reading them
 * back. The tests compare nested objects, repeated lists, byte arrays and a zigzag-encoded field,
 * and check that a type outside the serializer's model is refused with InvalidOperationException.
 */
using System;
using System.IO;
using net.fenreto.dreamc.proto;
using Xunit;

public class ProtocolTests
{
	private readonly GameProtocolSerializer model = new GameProtocolSerializer();

	private T RoundTrip<T>(T message)
	{
		MemoryStream stream = new MemoryStream();
		model.Serialize(stream, message);
		// Rewinding is needed because Serialize leaves the position at the end, so reading would
		// start past the written bytes.
		stream.Position = 0;
		// Null passes no existing instance to fill, and the result comes back as object, hence the
		// cast.
		return (T)model.Deserialize(stream, null, typeof(T));
	}

	[Fact]
	public void ResultComesBackWithNestedAndRepeatedMembers()
	{
		Proto_StartQuestResult sent = new Proto_StartQuestResult { resultCode = 0, token = 5555, questIndex = 12, isIntrusion = true, partyPet = new Pet { petUID = 31, petIndex = 4, level = 20, skillLevel = new byte[] { 1, 2, 3 } } };
		sent.notifyList.Add(new NotifyInfo { notifyType = NotifyType.WALLET, payload = new byte[] { 8, 2 } });
		sent.notifyList.Add(new NotifyInfo { notifyType = NotifyType.REMOVE_ITEM, payload = new byte[] { 8, 4 } });

		Proto_StartQuestResult back = RoundTrip(sent);

		Assert.Equal(5555, back.token);
		Assert.Equal(12, back.questIndex);
		Assert.True(back.isIntrusion);
		Assert.Equal(31, back.partyPet.petUID);
		Assert.Equal(20, back.partyPet.level);
		Assert.Equal(new byte[] { 1, 2, 3 }, back.partyPet.skillLevel);
		Assert.Equal(2, back.notifyList.Count);
		Assert.Equal(NotifyType.REMOVE_ITEM, back.notifyList[1].notifyType);
		Assert.Equal(new byte[] { 8, 4 }, back.notifyList[1].payload);
	}

	[Fact]
	public void ZigZagFieldKeepsItsSign()
	{
		MemoryStream stream = new MemoryStream();
		model.Serialize(stream, new Proto_GetNotifyNew { guildUid = -1 });

		// Field 1 as a varint holding zigzag(-1) = 1.
		Assert.Equal(new byte[] { 0x08, 0x01 }, stream.ToArray());
		// Decoding must turn zigzag 1 back into -1, not 1.
		Assert.Equal(-1, RoundTrip(new Proto_GetNotifyNew { guildUid = -1 }).guildUid);
	}

	[Fact]
	public void TypeOutsideTheModelIsRefused()
	{
		Assert.Throws<InvalidOperationException>(() => model.Serialize(new MemoryStream(), new NotAMessage()));
	}

	private class NotAMessage
	{
	}
}
