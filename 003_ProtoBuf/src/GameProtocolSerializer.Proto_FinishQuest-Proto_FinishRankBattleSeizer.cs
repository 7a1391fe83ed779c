/*
 * Reads and writes the quest-finish and battle-finish network messages in protobuf wire format,
 * using one Write and one Read routine per type on a partial TypeModel. Each Write takes an object
 * and emits numbered fields into a ProtoWriter. Each matching Read walks the field headers from a
 * ProtoReader, creates its target object on the first field it meets, and fills it in. Nested
 * messages are framed with StartSubItem/EndSubItem and handed to the Write/Read overloads for
 * their own types. Enum routines map each member to a fixed wire integer and back.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;
public sealed partial class GameProtocolSerializer : TypeModel {
/// <summary>
/// Writes the pvp result code as field 1 using plain varint encoding: SUCCESS is 0,
/// FAILURE_ALREADY_RESULT is 1 and FAILURE_UNKNOWN is 2. FAILURE_UNKNOWN therefore goes out as
/// header byte 0x08 followed by 0x02. Any value that is not one of these three members, such as a
/// cast integer, throws rather than writing a number that Read could not map back.
/// </summary>
private static void Write(net.fenreto.dreamc.proto.Proto_FinishPvpResult.ResultCode value, ProtoBuf.ProtoWriter writer) {
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch(value) {
    case Proto_FinishPvpResult.ResultCode.SUCCESS: ProtoWriter.WriteInt32(0, writer);break;
    case Proto_FinishPvpResult.ResultCode.FAILURE_ALREADY_RESULT: ProtoWriter.WriteInt32(1, writer);break;
    case Proto_FinishPvpResult.ResultCode.FAILURE_UNKNOWN: ProtoWriter.WriteInt32(2, writer);break;
    default: ProtoWriter.ThrowEnumException(writer, value); break;
    }}
/// <summary>
/// Reverses the mapping in Write by reading a varint as an int and picking the matching member, so
/// wire value 1 yields FAILURE_ALREADY_RESULT. Numbers outside 0 to 2 throw. The two switch tables
/// must stay in step, or values will not round-trip.
/// </summary>
private static net.fenreto.dreamc.proto.Proto_FinishPvpResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_FinishPvpResult.ResultCode value, ProtoBuf.ProtoReader reader) {
net.fenreto.dreamc.proto.Proto_FinishPvpResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_FinishPvpResult.ResultCode);
int wireValue = reader.ReadInt32();
switch (wireValue) {
case 0: result = Proto_FinishPvpResult.ResultCode.SUCCESS;break;
case 1: result = Proto_FinishPvpResult.ResultCode.FAILURE_ALREADY_RESULT;break;
case 2: result = Proto_FinishPvpResult.ResultCode.FAILURE_UNKNOWN;break;
default: reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_FinishPvpResult.ResultCode), wireValue);break;
} return result;
}
/// <summary>
/// Emits all eleven fields in field-number order, including zeros and false, so the reader receives
/// every field. Integer fields use zigzag (SignedVariant) encoding: questIndex 0 becomes header
/// 0x10 then 0x00, and -1 becomes 0x10 then 0x01, which keeps small negative numbers to one byte.
/// </summary>
private static void Write(net.fenreto.dreamc.proto.Proto_FinishQuest instance, ProtoBuf.ProtoWriter dest) {
// Only the exact message type is accepted. A derived instance throws, because only this type's
// members would be written.
if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_FinishQuest)) TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_FinishQuest), instance.GetType());
long token = instance.token;
ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
ProtoWriter.WriteInt64(token, dest);
int questIndex = instance.questIndex;
ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(questIndex, dest);
long characterUID = instance.characterUID;
ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
ProtoWriter.WriteInt64(characterUID, dest);
bool isQuestClear = instance.isQuestClear;
// Booleans use a plain varint, not zigzag, so true is the single byte 1 after header 0x20.
ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
ProtoWriter.WriteBoolean(isQuestClear, dest);
long party = instance.party;
ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
ProtoWriter.WriteInt64(party, dest);
int dummyUseSec = instance.dummyUseSec;
ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(dummyUseSec, dest);
int exp = instance.exp;
ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(exp, dest);
int gold = instance.gold;
ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(gold, dest);
int totalMobKillCount = instance.totalMobKillCount;
ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(totalMobKillCount, dest);
int totalBossMobKillCount = instance.totalBossMobKillCount;
ProtoWriter.WriteFieldHeader(10, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(totalBossMobKillCount, dest);
bool isIntrusionKill = instance.isIntrusionKill;
ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
ProtoWriter.WriteBoolean(isIntrusionKill, dest);
// Re-emits the unknown fields that Read stored on this instance, so fields this code does not know
// about survive a read-then-write pass.
ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Loops over field headers until ReadFieldHeader returns 0 at the end of the message or sub-item.
/// A passed-in instance is filled in place. Otherwise an instance is created on the first field
/// seen and registered through NoteObject before any value is assigned. Fields may arrive in any
/// order, and a field that appears twice overwrites its earlier value.
/// </summary>
private static net.fenreto.dreamc.proto.Proto_FinishQuest Read(net.fenreto.dreamc.proto.Proto_FinishQuest instance, ProtoBuf.ProtoReader source) {
int fieldNumber;
int intValue;
long longValue;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
// Hint tells the reader that the varint is zigzag-encoded, matching the SignedVariant header used
// by Write. Without it, a -1 sent as zigzag 1 would read back as 1.
source.Hint(WireType.SignedVariant);
longValue = source.ReadInt64();
instance.token = longValue;
break;
}
case 2: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.questIndex = intValue;
break;
}
case 3: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
longValue = source.ReadInt64();
instance.characterUID = longValue;
break;
}
case 4: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
// Booleans take no hint, because Write sends them as plain varints.
bool isQuestClear = source.ReadBoolean();
instance.isQuestClear = isQuestClear;
break;
}
case 5: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
longValue = source.ReadInt64();
instance.party = longValue;
break;
}
case 6: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.dummyUseSec = intValue;
break;
}
case 7: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.exp = intValue;
break;
}
case 8: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.gold = intValue;
break;
}
case 9: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.totalMobKillCount = intValue;
break;
}
case 10: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.totalBossMobKillCount = intValue;
break;
}
case 11: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
bool isIntrusionKill = source.ReadBoolean();
instance.isIntrusionKill = isIntrusionKill;
break;
}
// Field numbers this switch does not know are not dropped. Their raw bytes are stored on the
// instance so that AppendExtensionData can write them out again.
default: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
source.AppendExtensionData(instance);
break;
}
}}
// An empty message has no headers, so the loop never runs. This step still returns a fresh object
// with default values instead of null.
if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuest(), source);
}
return instance;
}
/// <summary>
/// resultCode is always written, but each later field is written only when it differs from its
/// default. False, zero and null values are left off the wire, and the reader then keeps whatever
/// default the object already has. resultCode is a plain int here and is written zigzag, not
/// through the ResultCode enum routine.
/// </summary>
private static void Write(net.fenreto.dreamc.proto.Proto_FinishQuestResult instance, ProtoBuf.ProtoWriter dest) {
if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_FinishQuestResult)) TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_FinishQuestResult), instance.GetType());
int resultCode = instance.resultCode;
ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(resultCode, dest);
ProtoBuf.SubItemToken subItemToken;
List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = instance.notifyList;
// Each list element gets its own field-2 header and a length-delimited sub-item, so a list of
// three entries becomes three field-2 records in a row. A null or empty list writes nothing.
if (notifyList != null) {
foreach (net.fenreto.dreamc.proto.NotifyInfo notifyInfo in notifyList) {
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
// StartSubItem reserves the length prefix and EndSubItem fills it once the nested Write has
// finished, so each pair must wrap exactly one nested write.
subItemToken = ProtoWriter.StartSubItem(notifyInfo, dest);
Write(notifyInfo, dest);
ProtoWriter.EndSubItem(subItemToken, dest);
}}
bool isQuestClear = instance.isQuestClear;
if (isQuestClear) {
ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
ProtoWriter.WriteBoolean(isQuestClear, dest);
}
// A byte array goes out as length-delimited data. Only null is skipped, so an empty array still
// writes a header followed by length 0.
byte[] questClearNo = instance.questClearNo;
if (questClearNo != null) {
ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
ProtoWriter.WriteBytes(questClearNo, dest);
}
int rewardExp = instance.rewardExp;
if (rewardExp != 0) {
ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(rewardExp, dest);
}
int rewardGold = instance.rewardGold;
if (rewardGold != 0) {
ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(rewardGold, dest);
}
int rewardFriendHeart = instance.rewardFriendHeart;
if (rewardFriendHeart != 0) {
ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(rewardFriendHeart, dest);
}
// Single nested items use the same framing as list elements but appear at most once for each
// field.
net.fenreto.dreamc.proto.SimpleItem rewardItem = instance.rewardItem;
if (rewardItem != null) {
ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
subItemToken = ProtoWriter.StartSubItem(rewardItem, dest);
Write(rewardItem, dest);
ProtoWriter.EndSubItem(subItemToken, dest);
}
net.fenreto.dreamc.proto.SimpleItem intrusionReward = instance.intrusionReward;
if (intrusionReward != null) {
ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
subItemToken = ProtoWriter.StartSubItem(intrusionReward, dest);
Write(intrusionReward, dest);
ProtoWriter.EndSubItem(subItemToken, dest);
}
List<net.fenreto.dreamc.proto.SimpleItem> firstClearReward = instance.firstClearReward;
if (firstClearReward != null) {
foreach (net.fenreto.dreamc.proto.SimpleItem rewardEntry in firstClearReward) {
ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
subItemToken = ProtoWriter.StartSubItem(rewardEntry, dest);
Write(rewardEntry, dest);
ProtoWriter.EndSubItem(subItemToken, dest);
}}
long characterUID = instance.characterUID;
if (characterUID != 0L) {
ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, dest);
ProtoWriter.WriteInt64(characterUID, dest);
}
List<net.fenreto.dreamc.proto.NotifyPetBookComplete> completePetBookList = instance.completePetBookList;
if (completePetBookList != null) {
foreach (net.fenreto.dreamc.proto.NotifyPetBookComplete petBookComplete in completePetBookList) {
ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
subItemToken = ProtoWriter.StartSubItem(petBookComplete, dest);
Write(petBookComplete, dest);
ProtoWriter.EndSubItem(subItemToken, dest);
}}
ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Uses the same header loop and lazy creation as the request reader. A repeated field is gathered
/// by reading one sub-item and then using TryReadFieldHeader to take the next header only if it
/// carries the same field number.
/// </summary>
private static net.fenreto.dreamc.proto.Proto_FinishQuestResult Read(net.fenreto.dreamc.proto.Proto_FinishQuestResult instance, ProtoBuf.ProtoReader source) {
int fieldNumber;
int intValue;
while ((fieldNumber = source.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.resultCode = intValue;
break;
}
case 2: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
// A new list is built each time this case is entered and is then assigned. If field 2 arrives in
// two separate runs, only the entries from the later run remain on the instance.
List<net.fenreto.dreamc.proto.NotifyInfo> notifyList = new List<net.fenreto.dreamc.proto.NotifyInfo>();
int notifyField = source.FieldNumber;
do {
// StartSubItem limits reading to the span given by the entry's length prefix, and EndSubItem
// returns the reader to the enclosing message after the nested Read.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
net.fenreto.dreamc.proto.NotifyInfo notifyInfo = Read((net.fenreto.dreamc.proto.NotifyInfo)null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
notifyList.Add(notifyInfo);
} while (source.TryReadFieldHeader(notifyField));
instance.notifyList = notifyList;
break;
}
case 3: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
bool isQuestClear = source.ReadBoolean();
instance.isQuestClear = isQuestClear;
break;
}
case 4: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
// AppendBytes with null reads the length-delimited payload into a new array. Any existing
// questClearNo is replaced, not extended.
byte[] array = ProtoBuf.ProtoReader.AppendBytes(null, source);
if (array != null) {
instance.questClearNo = array;
}
break;
}
case 5: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.rewardExp = intValue;
break;
}
case 6: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.rewardGold = intValue;
break;
}
case 7: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
source.Hint(WireType.SignedVariant);
intValue = source.ReadInt32();
instance.rewardFriendHeart = intValue;
break;
}
case 8: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// Passing the current rewardItem lets a second field-8 record merge into the item already read
// instead of starting over. Only a non-null result is stored.
net.fenreto.dreamc.proto.SimpleItem rewardItem = Read(instance.rewardItem, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
if (rewardItem != null) {
instance.rewardItem = rewardItem;
}
break;
}
case 9: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// Follows the same merge rule as field 8, applied to intrusionReward.
net.fenreto.dreamc.proto.SimpleItem intrusionReward = Read(instance.intrusionReward, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
if (intrusionReward != null) {
instance.intrusionReward = intrusionReward;
}
break;
}
case 10: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
List<net.fenreto.dreamc.proto.SimpleItem> firstClearReward = new List<net.fenreto.dreamc.proto.SimpleItem>();
int rewardField = source.FieldNumber;
do {
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// Unlike fields 8 and 9, each list entry is read into a new object, because null is passed.
net.fenreto.dreamc.proto.SimpleItem rewardEntry = Read((net.fenreto.dreamc.proto.SimpleItem)null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
firstClearReward.Add(rewardEntry);
} while (source.TryReadFieldHeader(rewardField));
instance.firstClearReward = firstClearReward;
break;
}
case 11: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
source.Hint(WireType.SignedVariant);
long characterUID = source.ReadInt64();
instance.characterUID = characterUID;
break;
}
case 12: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
// Field 12 collects pet book entries the same way as fields 2 and 10, including the replacement of
// the list on a later, separate run.
List<net.fenreto.dreamc.proto.NotifyPetBookComplete> completePetBookList = new List<net.fenreto.dreamc.proto.NotifyPetBookComplete>();
int petBookField = source.FieldNumber;
do {
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
net.fenreto.dreamc.proto.NotifyPetBookComplete petBookComplete = Read((net.fenreto.dreamc.proto.NotifyPetBookComplete)null, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
completePetBookList.Add(petBookComplete);
} while (source.TryReadFieldHeader(petBookField));
instance.completePetBookList = completePetBookList;
break;
}
default: {
    if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
// Unknown fields are kept as extension data, just as in the request reader.
source.AppendExtensionData(instance);
break;
}
}}
// Guarantees a non-null result even when the message carried no fields at all.
if (instance == null) {
ProtoBuf.ProtoReader.NoteObject(instance = new net.fenreto.dreamc.proto.Proto_FinishQuestResult(), source);
}
return instance;
}
/// <summary>
/// Maps the nine result members, in the order listed, to the numbers 0 through 8.
/// FAILURE_INVALID_QUEST_GOLD, for example, is written as header 0x08 followed by 0x08. Any other
/// value throws.
/// </summary>
private static void Write(net.fenreto.dreamc.proto.Proto_FinishQuestResult.ResultCode value, ProtoBuf.ProtoWriter writer) {
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch(value) {
    case Proto_FinishQuestResult.ResultCode.SUCCESS: ProtoWriter.WriteInt32(0, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_CAN_NOT_BE_QUEST: ProtoWriter.WriteInt32(1, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_CONFIRM_ERROR: ProtoWriter.WriteInt32(2, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_UNKNOWN: ProtoWriter.WriteInt32(3, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_QUEST_INDEX: ProtoWriter.WriteInt32(4, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_CHARACTER: ProtoWriter.WriteInt32(5, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_QUEST_CLEAR: ProtoWriter.WriteInt32(6, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_QUEST_EXP: ProtoWriter.WriteInt32(7, writer);break;
    case Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_QUEST_GOLD: ProtoWriter.WriteInt32(8, writer);break;
    default: ProtoWriter.ThrowEnumException(writer, value); break;
    }}
/// <summary>
/// Reads back the numbers 0 through 8. Any other number, such as 9, throws. A new member therefore
/// needs the same number added to both switches.
/// </summary>
private static net.fenreto.dreamc.proto.Proto_FinishQuestResult.ResultCode Read(net.fenreto.dreamc.proto.Proto_FinishQuestResult.ResultCode value, ProtoBuf.ProtoReader reader) {
net.fenreto.dreamc.proto.Proto_FinishQuestResult.ResultCode result = default(net.fenreto.dreamc.proto.Proto_FinishQuestResult.ResultCode);
int wireValue = reader.ReadInt32();
switch (wireValue) {
case 0: result = Proto_FinishQuestResult.ResultCode.SUCCESS;break;
case 1: result = Proto_FinishQuestResult.ResultCode.FAILURE_CAN_NOT_BE_QUEST;break;
case 2: result = Proto_FinishQuestResult.ResultCode.FAILURE_CONFIRM_ERROR;break;
case 3: result = Proto_FinishQuestResult.ResultCode.FAILURE_UNKNOWN;break;
case 4: result = Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_QUEST_INDEX;break;
case 5: result = Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_CHARACTER;break;
case 6: result = Proto_FinishQuestResult.ResultCode.FAILURE_QUEST_CLEAR;break;
case 7: result = Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_QUEST_EXP;break;
case 8: result = Proto_FinishQuestResult.ResultCode.FAILURE_INVALID_QUEST_GOLD;break;
default: reader.ThrowEnumException(typeof(net.fenreto.dreamc.proto.Proto_FinishQuestResult.ResultCode), wireValue);break;
} return result;
}
/// <summary>
/// Writes the five fields of the rank-battle message unconditionally and in field order, with the
/// same exact-type check and extension-data tail as the other writers. toPetLiveState is read as a
/// 64-bit value and formPetLiveState as a 32-bit value. Both go out as zigzag varints, so each
/// takes as many bytes as its magnitude needs.
/// </summary>
private static void Write(net.fenreto.dreamc.proto.Proto_FinishRankBattleSeizer instance, ProtoBuf.ProtoWriter dest) {
if (instance.GetType() != typeof(net.fenreto.dreamc.proto.Proto_FinishRankBattleSeizer)) TypeModel.ThrowUnexpectedSubtype(typeof(net.fenreto.dreamc.proto.Proto_FinishRankBattleSeizer), instance.GetType());
long token = instance.token;
ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
ProtoWriter.WriteInt64(token, dest);
bool isWin = instance.isWin;
// isWin is a plain varint, so false is still sent, as header 0x10 followed by 0x00.
ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
ProtoWriter.WriteBoolean(isWin, dest);
long toPetLiveState = instance.toPetLiveState;
ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
ProtoWriter.WriteInt64(toPetLiveState, dest);
int formPetLiveState = instance.formPetLiveState;
ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
ProtoWriter.WriteInt32(formPetLiveState, dest);
// position is a 64-bit field written zigzag, so a negative position still encodes compactly.
long position = instance.position;
ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
ProtoWriter.WriteInt64(position, dest);
// Appends any unknown fields that a previous Read stored on this instance.
ProtoWriter.AppendExtensionData(instance, dest);
}
}
