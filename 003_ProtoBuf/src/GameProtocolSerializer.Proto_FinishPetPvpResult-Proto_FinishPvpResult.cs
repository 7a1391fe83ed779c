/*
 * Reads and writes several protobuf messages and their ResultCode enums for this TypeModel
 * subclass, each with a Read overload and, for most, a matching Write overload chosen by the
 * value's static type. Every message Read loops over field headers until the reader reports the
 * end of the message, dispatches on the field number, and creates the target object when the first
 * field arrives. Unknown field numbers go into the object's extension data. Every message Write
 * rejects subclasses, emits known fields in ascending number order and then re-emits stored
 * extension data, so unknown fields survive a read-then-write round trip. Nested NotifyInfo
 * entries pass through the NotifyInfo overloads inside StartSubItem/EndSubItem pairs, and the enum
 * overloads map named ResultCode members to and from the integers 0 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class GameProtocolSerializer : TypeModel
{
  /// <summary>
  /// Fills a Proto_FinishPetPvpResult from the reader: a non-null value is updated in place, so
  /// fields absent from the stream keep their current contents, while a null value is replaced by a
  /// new object. The method never returns null.
  /// </summary>
  private static global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult Read(global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult value, global::ProtoBuf.ProtoReader source)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the enclosing message or sub-item, which ends the
    // loop; any positive result is the field number that picks the case below.
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          // Every case repeats this lazy creation, so the object exists before any member is
          // assigned no matter which field comes first. NoteObject registers it with the reader
          // immediately after construction and before it is filled.
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          // The hint makes a varint on the wire decode as zigzag, so wire value 1 reads as -1 and
          // wire value 2 reads as 1. Without it the same bytes would decode as an unsigned-style
          // varint and negative numbers would come out wrong.
          source.Hint(WireType.SignedVariant);
          // resultCode is stored as a plain int; nothing here checks it against the ResultCode
          // enum, so any int32 is accepted.
          int resultCode = source.ReadInt32();
          value.resultCode = resultCode;
          continue;
        case 2:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyInfoList = null;
          if (notifyInfoList == null)
            notifyInfoList = new List<global::net.fenreto.dreamc.proto.NotifyInfo>();
          // The current field number is saved so the do/while consumes only headers that
          // immediately follow with the same number. TryReadFieldHeader leaves any other header
          // unread for the outer loop.
          int fieldNumber = source.FieldNumber;
          do
          {
            // Each NotifyInfo is a length-delimited sub-message. StartSubItem limits the reader to
            // that length, so the nested Read's own header loop stops at the entry's end, and
            // EndSubItem then moves past it. Passing null makes the nested Read create a fresh
            // NotifyInfo for each entry.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::net.fenreto.dreamc.proto.NotifyInfo notifyInfo = GameProtocolSerializer.Read((global::net.fenreto.dreamc.proto.NotifyInfo) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            notifyInfoList.Add(notifyInfo);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          if (notifyInfoList == null)
            continue;
          // A new list is built for each run of consecutive field-2 entries and assigned over the
          // member. If field 2 appears in two separated runs, only the items of the last run
          // remain, and any list already on a merged value is replaced rather than appended to.
          value.notifyList = notifyInfoList;
          continue;
        case 3:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          // Booleans take no hint: ReadBoolean decodes a plain varint in which 0 is false and 1 is
          // true.
          bool win = source.ReadBoolean();
          value.win = win;
          continue;
        case 4:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          source.Hint(WireType.SignedVariant);
          int totalCount = source.ReadInt32();
          value.totalCount = totalCount;
          continue;
        case 5:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          source.Hint(WireType.SignedVariant);
          // totalPoint is read as 64 bits, unlike the neighbouring int32 fields; zigzag still
          // applies, so wire value 3 becomes -2.
          long totalPoint = source.ReadInt64();
          value.totalPoint = totalPoint;
          continue;
        case 6:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          source.Hint(WireType.SignedVariant);
          int totalRanking = source.ReadInt32();
          value.totalRanking = totalRanking;
          continue;
        case 7:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          source.Hint(WireType.SignedVariant);
          int totalRatio = source.ReadInt32();
          value.totalRatio = totalRatio;
          continue;
        case 8:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          bool isSeasonClear = source.ReadBoolean();
          value.isSeasonClear = isSeasonClear;
          continue;
        case 9:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          // This repeated int field is accepted in both unpacked and packed form, and the wire
          // type of the current header decides which form is used.
          List<int> joinRewardItemId = null;
          if (joinRewardItemId == null)
            joinRewardItemId = new List<int>();
          // Any wire type other than String means one element per header. For example, field 9
          // sent three times with 5, 7 and 9 yields the list [5, 7, 9] through the do/while loop.
          if (source.WireType != WireType.String)
          {
            int itemIdField = source.FieldNumber;
            do
            {
              source.Hint(WireType.SignedVariant);
              int itemId = source.ReadInt32();
              joinRewardItemId.Add(itemId);
            }
            while (source.TryReadFieldHeader(itemIdField));
          }
          else
          {
            // Wire type String means packed form: a single length-delimited block of zigzag
            // varints with no per-element headers. HasSubValue keeps reading while bytes remain in
            // that block. An empty block produces an empty list, which still replaces the member.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.SignedVariant, source))
            {
              source.Hint(WireType.SignedVariant);
              int itemId = source.ReadInt32();
              joinRewardItemId.Add(itemId);
            }
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          if (joinRewardItemId == null)
            continue;
          value.joinRewardItemId = joinRewardItemId;
          continue;
        case 10:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          // Field 10 follows the same packed and unpacked rules as field 9. The two lists are
          // filled independently, and nothing here checks that joinRewardItemId and
          // joinRewardItemCount end up the same length.
          List<int> joinRewardItemCount = null;
          if (joinRewardItemCount == null)
            joinRewardItemCount = new List<int>();
          if (source.WireType != WireType.String)
          {
            int itemCountField = source.FieldNumber;
            do
            {
              source.Hint(WireType.SignedVariant);
              int itemCount = source.ReadInt32();
              joinRewardItemCount.Add(itemCount);
            }
            while (source.TryReadFieldHeader(itemCountField));
          }
          else
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.SignedVariant, source))
            {
              source.Hint(WireType.SignedVariant);
              int itemCount = source.ReadInt32();
              joinRewardItemCount.Add(itemCount);
            }
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          if (joinRewardItemCount == null)
            continue;
          value.joinRewardItemCount = joinRewardItemCount;
          continue;
        default:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
            value = pvpResult;
          }
          // An unrecognised field number is not skipped and lost. AppendExtensionData copies the
          // raw field into the object's extension storage, and ProtoWriter.AppendExtensionData in
          // a Write overload emits it again.
          source.AppendExtensionData(value);
          continue;
      }
    // A message with no fields at all, such as a zero-length sub-item, still produces a new
    // registered object, so callers never receive null.
    if (value == null)
    {
      global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult pvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult();
      global::ProtoBuf.ProtoReader.NoteObject(pvpResult, source);
      value = pvpResult;
    }
    return value;
  }

  /// <summary>
  /// Writes a ResultCode as field 1 using plain Variant encoding, not zigzag: SUCCESS is 0,
  /// FAILURE_MAX_POINT_ERROR is 1, FAILURE_SESSION_FINISH is 2 and FAILURE_ALREADY_RESULT is 3. The
  /// header is written before the value is checked, so an unmapped value is rejected by
  /// ThrowEnumException after its header is already in the output.
  /// </summary>
  private static void Write(global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode value, global::ProtoBuf.ProtoWriter dest)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    if (value == global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.SUCCESS)
      global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
    else if (value == global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.FAILURE_MAX_POINT_ERROR)
      global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    else if (value == global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.FAILURE_SESSION_FINISH)
      global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    else if (value == global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.FAILURE_ALREADY_RESULT)
      global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
    else
      global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
  }

  /// <summary>
  /// Maps the integer read from the stream back to a ResultCode using the same table as the Write
  /// overload above. Any other number, such as 4 or -1, goes to ThrowEnumException.
  /// </summary>
  private static global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode value, global::ProtoBuf.ProtoReader source)
  {
    int num = source.ReadInt32();
    global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode resultCode1;
    if (num == 0)
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.SUCCESS;
    else if (num == 1)
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.FAILURE_MAX_POINT_ERROR;
    else if (num == 2)
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.FAILURE_SESSION_FINISH;
    else if (num == 3)
    {
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode.FAILURE_ALREADY_RESULT;
    }
    else
    {
      source.ThrowEnumException(typeof (global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode), num);
      // This return follows the throwing call so that every path of the method produces a value.
      return default (global::net.fenreto.dreamc.proto.Proto_FinishPetPvpResult.ResultCode);
    }
    return resultCode1;
  }

  /// <summary>
  /// Writes a Proto_FinishPlunderSeizer. value must not be null because GetType is called on it. A
  /// runtime subclass is rejected, since only this exact type's fields are known here. All six
  /// fields are written even when they are zero or false.
  /// </summary>
  private static void Write(global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer value, global::ProtoBuf.ProtoWriter dest)
  {
    if (value.GetType() != typeof (global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer), value.GetType());
    long token = value.token;
    // On the wire, the SignedVariant header carries the varint wire type, and WriteInt64
    // zigzag-encodes the value, so token -1 is written as 1. The matching Read hints SignedVariant
    // to reverse this.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt64(token, dest);
    bool isWin = value.isWin;
    // isWin uses plain Variant, so true is written as 1 and false as 0. The Read side uses
    // ReadBoolean without a hint.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteBoolean(isWin, dest);
    long toPetLiveState = value.toPetLiveState;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt64(toPetLiveState, dest);
    // formPetLiveState and dummyUseSec are 32-bit, while token, toPetLiveState and party are
    // 64-bit. Each Read case uses the same width as its Write.
    int formPetLiveState = value.formPetLiveState;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(formPetLiveState, dest);
    long party = value.party;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt64(party, dest);
    int dummyUseSec = value.dummyUseSec;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(dummyUseSec, dest);
    // Extension data captured by an earlier Read is appended after the known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Fills a Proto_FinishPlunderSeizer using the same header loop, lazy creation and extension
  /// handling as the other Read overloads. Cases 1 to 6 mirror the Write above field for field,
  /// including the hints and widths.
  /// </summary>
  private static global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer Read(global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer value, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
            value = plunderSeizer;
          }
          source.Hint(WireType.SignedVariant);
          long token = source.ReadInt64();
          value.token = token;
          continue;
        case 2:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
            value = plunderSeizer;
          }
          bool flag = source.ReadBoolean();
          value.isWin = flag;
          continue;
        case 3:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
            value = plunderSeizer;
          }
          source.Hint(WireType.SignedVariant);
          long toPetLiveState = source.ReadInt64();
          value.toPetLiveState = toPetLiveState;
          continue;
        case 4:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
            value = plunderSeizer;
          }
          source.Hint(WireType.SignedVariant);
          int formPetLiveState = source.ReadInt32();
          value.formPetLiveState = formPetLiveState;
          continue;
        case 5:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
            value = plunderSeizer;
          }
          source.Hint(WireType.SignedVariant);
          long party = source.ReadInt64();
          value.party = party;
          continue;
        case 6:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
            value = plunderSeizer;
          }
          source.Hint(WireType.SignedVariant);
          int dummyUseSec = source.ReadInt32();
          value.dummyUseSec = dummyUseSec;
          continue;
        default:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
            global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
            value = plunderSeizer;
          }
          source.AppendExtensionData(value);
          continue;
      }
    if (value == null)
    {
      global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer plunderSeizer = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizer();
      global::ProtoBuf.ProtoReader.NoteObject(plunderSeizer, source);
      value = plunderSeizer;
    }
    return value;
  }

  /// <summary>
  /// Writes a Proto_FinishPlunderSeizerResult. resultCode is always written, notify entries are
  /// written only when the list is non-null, and resource is written only when it is non-zero. A
  /// null list and an empty list produce identical output.
  /// </summary>
  private static void Write(global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult value, global::ProtoBuf.ProtoWriter dest)
  {
    if (value.GetType() != typeof (global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult), value.GetType());
    int resultCode = value.resultCode;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
    List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList = value.notifyList;
    if (notifyList != null)
    {
      foreach (global::net.fenreto.dreamc.proto.NotifyInfo instance in notifyList)
      {
        // Each entry gets its own field-2 header with the String wire type, which is the unpacked
        // form the Read loop consumes. StartSubItem reserves the length prefix that EndSubItem
        // fills in once the nested Write has finished.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance, dest);
        GameProtocolSerializer.Write(instance, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    int resource = value.resource;
    // A resource of 0 is omitted. A Read of such a message leaves resource as the freshly created
    // object holds it, or unchanged when merging into an existing value.
    if (resource != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(resource, dest);
    }
    // Extension data is written last here as well, after the optional fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Fills a Proto_FinishPlunderSeizerResult. Case 2 has the same run-based list replacement as in
  /// the Proto_FinishPetPvpResult reader, and case 3 reads resource as a zigzag int32.
  /// </summary>
  private static global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult Read(global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult value, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult seizerResult = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult();
            global::ProtoBuf.ProtoReader.NoteObject(seizerResult, source);
            value = seizerResult;
          }
          source.Hint(WireType.SignedVariant);
          int resultCode = source.ReadInt32();
          value.resultCode = resultCode;
          continue;
        case 2:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult seizerResult = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult();
            global::ProtoBuf.ProtoReader.NoteObject(seizerResult, source);
            value = seizerResult;
          }
          List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyInfoList = null;
          if (notifyInfoList == null)
            notifyInfoList = new List<global::net.fenreto.dreamc.proto.NotifyInfo>();
          int fieldNumber = source.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::net.fenreto.dreamc.proto.NotifyInfo notifyInfo = GameProtocolSerializer.Read((global::net.fenreto.dreamc.proto.NotifyInfo) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            notifyInfoList.Add(notifyInfo);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          if (notifyInfoList == null)
            continue;
          value.notifyList = notifyInfoList;
          continue;
        case 3:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult seizerResult = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult();
            global::ProtoBuf.ProtoReader.NoteObject(seizerResult, source);
            value = seizerResult;
          }
          source.Hint(WireType.SignedVariant);
          int resource = source.ReadInt32();
          value.resource = resource;
          continue;
        default:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult seizerResult = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult();
            global::ProtoBuf.ProtoReader.NoteObject(seizerResult, source);
            value = seizerResult;
          }
          source.AppendExtensionData(value);
          continue;
      }
    if (value == null)
    {
      global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult seizerResult = new global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult();
      global::ProtoBuf.ProtoReader.NoteObject(seizerResult, source);
      value = seizerResult;
    }
    return value;
  }

  /// <summary>
  /// The integers belong to this enum alone. FAILURE_ALREADY_RESULT is 1 here but 3 in the
  /// Proto_FinishPetPvpResult enum, so the two ResultCode types must not be swapped on the wire.
  /// </summary>
  private static void Write(global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode value, global::ProtoBuf.ProtoWriter dest)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    if (value == global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.SUCCESS)
      global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
    else if (value == global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.FAILURE_ALREADY_RESULT)
      global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    else if (value == global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.FAILURE_NOT_SEIZER_INIT)
      global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    else if (value == global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.FAILURE_UNKNOWN)
      global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
    else
      global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
  }

  /// <summary>
  /// Reverses the mapping above: 0 is SUCCESS, 1 is FAILURE_ALREADY_RESULT, 2 is
  /// FAILURE_NOT_SEIZER_INIT and 3 is FAILURE_UNKNOWN. Any other integer throws.
  /// </summary>
  private static global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode Read(global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode value, global::ProtoBuf.ProtoReader source)
  {
    int num = source.ReadInt32();
    global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode resultCode1;
    if (num == 0)
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.SUCCESS;
    else if (num == 1)
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.FAILURE_ALREADY_RESULT;
    else if (num == 2)
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.FAILURE_NOT_SEIZER_INIT;
    else if (num == 3)
    {
      resultCode1 = global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode.FAILURE_UNKNOWN;
    }
    else
    {
      source.ThrowEnumException(typeof (global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode), num);
      // This return follows the throwing call so that every path of the method produces a value.
      return default (global::net.fenreto.dreamc.proto.Proto_FinishPlunderSeizerResult.ResultCode);
    }
    return resultCode1;
  }

  /// <summary>
  /// Writes a Proto_FinishPvp with the boolean as field 1 and the 64-bit zigzag token as field 2.
  /// Both are always written, followed by extension data. value must be non-null and of this exact
  /// type.
  /// </summary>
  private static void Write(global::net.fenreto.dreamc.proto.Proto_FinishPvp value, global::ProtoBuf.ProtoWriter dest)
  {
    if (value.GetType() != typeof (global::net.fenreto.dreamc.proto.Proto_FinishPvp))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.fenreto.dreamc.proto.Proto_FinishPvp), value.GetType());
    bool win = value.win;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteBoolean(win, dest);
    long token = value.token;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt64(token, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Fills a Proto_FinishPvp. Field 1 is read as a plain boolean and field 2 as a hinted int64,
  /// matching the encodings chosen by the Write above.
  /// </summary>
  private static global::net.fenreto.dreamc.proto.Proto_FinishPvp Read(global::net.fenreto.dreamc.proto.Proto_FinishPvp value, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvp finishPvp = new global::net.fenreto.dreamc.proto.Proto_FinishPvp();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvp, source);
            value = finishPvp;
          }
          bool flag = source.ReadBoolean();
          value.win = flag;
          continue;
        case 2:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvp finishPvp = new global::net.fenreto.dreamc.proto.Proto_FinishPvp();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvp, source);
            value = finishPvp;
          }
          source.Hint(WireType.SignedVariant);
          long token = source.ReadInt64();
          value.token = token;
          continue;
        default:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvp finishPvp = new global::net.fenreto.dreamc.proto.Proto_FinishPvp();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvp, source);
            value = finishPvp;
          }
          source.AppendExtensionData(value);
          continue;
      }
    if (value == null)
    {
      global::net.fenreto.dreamc.proto.Proto_FinishPvp finishPvp = new global::net.fenreto.dreamc.proto.Proto_FinishPvp();
      global::ProtoBuf.ProtoReader.NoteObject(finishPvp, source);
      value = finishPvp;
    }
    return value;
  }

  /// <summary>
  /// Writes a Proto_FinishPvpResult. resultCode is always written, each notify entry becomes its
  /// own field-2 sub-message, and fields 3 to 5 are written only when non-zero or true.
  /// </summary>
  private static void Write(global::net.fenreto.dreamc.proto.Proto_FinishPvpResult value, global::ProtoBuf.ProtoWriter dest)
  {
    if (value.GetType() != typeof (global::net.fenreto.dreamc.proto.Proto_FinishPvpResult))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::net.fenreto.dreamc.proto.Proto_FinishPvpResult), value.GetType());
    int resultCode = value.resultCode;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(resultCode, dest);
    List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyList = value.notifyList;
    if (notifyList != null)
    {
      foreach (global::net.fenreto.dreamc.proto.NotifyInfo instance in notifyList)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance, dest);
        GameProtocolSerializer.Write(instance, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    int maxWinningStreak = value.maxWinningStreak;
    // Zero streak values are skipped, so a Read of such a message leaves the corresponding member
    // as the target object already holds it.
    if (maxWinningStreak != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(maxWinningStreak, dest);
    }
    int winningStreak = value.winningStreak;
    if (winningStreak != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(winningStreak, dest);
    }
    bool win = value.win;
    // A false win is never written. A reader cannot tell a false win from a message that omitted
    // the field, and the member keeps whatever the target object holds.
    if (win)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(win, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Fills a Proto_FinishPvpResult with the shared loop pattern. Both streaks are zigzag int32
  /// values and win is a plain boolean. Notify entries are rebuilt per run of consecutive field-2
  /// headers and replace any existing list.
  /// </summary>
  private static global::net.fenreto.dreamc.proto.Proto_FinishPvpResult Read(global::net.fenreto.dreamc.proto.Proto_FinishPvpResult value, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvpResult finishPvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvpResult, source);
            value = finishPvpResult;
          }
          source.Hint(WireType.SignedVariant);
          int resultCode = source.ReadInt32();
          value.resultCode = resultCode;
          continue;
        case 2:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvpResult finishPvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvpResult, source);
            value = finishPvpResult;
          }
          List<global::net.fenreto.dreamc.proto.NotifyInfo> notifyInfoList = null;
          if (notifyInfoList == null)
            notifyInfoList = new List<global::net.fenreto.dreamc.proto.NotifyInfo>();
          int fieldNumber = source.FieldNumber;
          do
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::net.fenreto.dreamc.proto.NotifyInfo notifyInfo = GameProtocolSerializer.Read((global::net.fenreto.dreamc.proto.NotifyInfo) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            notifyInfoList.Add(notifyInfo);
          }
          while (source.TryReadFieldHeader(fieldNumber));
          if (notifyInfoList == null)
            continue;
          value.notifyList = notifyInfoList;
          continue;
        case 3:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvpResult finishPvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvpResult, source);
            value = finishPvpResult;
          }
          source.Hint(WireType.SignedVariant);
          int maxWinningStreak = source.ReadInt32();
          value.maxWinningStreak = maxWinningStreak;
          continue;
        case 4:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvpResult finishPvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvpResult, source);
            value = finishPvpResult;
          }
          source.Hint(WireType.SignedVariant);
          int winningStreak = source.ReadInt32();
          value.winningStreak = winningStreak;
          continue;
        case 5:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvpResult finishPvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvpResult, source);
            value = finishPvpResult;
          }
          bool flag = source.ReadBoolean();
          value.win = flag;
          continue;
        default:
          if (value == null)
          {
            global::net.fenreto.dreamc.proto.Proto_FinishPvpResult finishPvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPvpResult();
            global::ProtoBuf.ProtoReader.NoteObject(finishPvpResult, source);
            value = finishPvpResult;
          }
          source.AppendExtensionData(value);
          continue;
      }
    if (value == null)
    {
      global::net.fenreto.dreamc.proto.Proto_FinishPvpResult finishPvpResult = new global::net.fenreto.dreamc.proto.Proto_FinishPvpResult();
      global::ProtoBuf.ProtoReader.NoteObject(finishPvpResult, source);
      value = finishPvpResult;
    }
    return value;
  }
}
