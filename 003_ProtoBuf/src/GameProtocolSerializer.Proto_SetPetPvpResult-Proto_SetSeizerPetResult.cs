/*
 * Converts four pet-related request and result messages and two result-code enums to and from the
 * protocol buffer wire format, inside a TypeModel. Each Read method loops over field headers until
 * the reader reports the end. It creates the target object only when first needed and registers it
 * with ProtoReader.NoteObject. Unknown field numbers are kept as extension data, and the matching
 * Write emits them again after its known fields. Write methods reject subclasses, then emit fields
 * in ascending number order, with integers zigzag encoded and each NotifyInfo entry handed to this
 * class's NotifyInfo overloads as a length-delimited sub-message.
 */
using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::System.Collections.Generic;
using global::net.fenreto.dreamc.proto;

public sealed partial class GameProtocolSerializer : TypeModel
{

  /// <summary>
  /// Merges fields into value, or into a new instance when value is null; a message with no fields
  /// still yields a fresh object from the check after the loop.
  /// </summary>
  private static Proto_SetPetPvpResult Read(Proto_SetPetPvpResult value, ProtoReader source)
  {
    int field;
    // ReadFieldHeader returns 0 when the current message or sub-item is exhausted, which ends the
    // loop.
    while ((field = source.ReadFieldHeader()) > 0)
    {        
      switch (field)
      {
        // Unknown field numbers are not dropped: AppendExtensionData stores the raw field on the
        // object so a later Write can emit it again.
        default:
          // Every case repeats this lazy creation so the object exists before a field is stored,
          // whichever field arrives first.
          if (value == null)
          {
            value = new Proto_SetPetPvpResult();
            // Registration happens right after construction, once per created instance, before any
            // field is assigned.
            ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          continue;
        case 1:
          if (value == null)
          {
            value = new Proto_SetPetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          // The hint makes a Variant-typed field decode as zigzag, matching the writers: a wire
          // varint of 5 becomes -3, and 6 becomes 3.
          source.Hint(WireType.SignedVariant);
          value.resultCode = source.ReadInt32();
          continue;
        case 2:
          if (value == null)
          {
            value = new Proto_SetPetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          // Each run of consecutive field-2 entries builds a new list and assigns it, so a run
          // that comes after other fields replaces the list from an earlier run rather than
          // extending it.
          List<NotifyInfo> list = null;
          if (list == null)
            list = new List<NotifyInfo>();
          // The current field number is kept so the loop below continues only while the next
          // header repeats it.
          int num = source.FieldNumber;
          // TryReadFieldHeader consumes the next header only when it carries the same field number
          // and otherwise leaves it for the outer loop, so three consecutive field-2 entries yield
          // one list of three.
          do
          {
            // Each NotifyInfo is a length-delimited sub-message: StartSubItem bounds reading to
            // its length, and EndSubItem returns the reader to the enclosing message.
            SubItemToken token = ProtoReader.StartSubItem(source);
            NotifyInfo notifyInfo = GameProtocolSerializer.Read((NotifyInfo) null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(notifyInfo);
          }
          while (source.TryReadFieldHeader(num));
          if (list != null)
          {
            value.notifyList = list;
            continue;
          }
          continue;
        case 3:
          if (value == null)
          {
            value = new Proto_SetPetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.arrayIndex = source.ReadInt32();
          continue;
        case 4:
          if (value == null)
          {
            value = new Proto_SetPetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          // Uid fields use 64-bit reads, matching the Int64 writes elsewhere in this class.
          value.petUid = source.ReadInt64();
          continue;
        case 5:
          if (value == null)
          {
            value = new Proto_SetPetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.petPvpHeaderPetUid = source.ReadInt64();
          continue;
      }
    }
    // Reached with value still null only when no instance was passed in and the input held no
    // fields at all.
    if (value == null)
    {
      value = new Proto_SetPetPvpResult();
      ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Maps each ResultCode member to a fixed wire number 0 to 4 under field 1 as a plain Variant
  /// without zigzag, so FAILURE_UNKNOWN goes out as varint 4.
  /// </summary>
  private static void Write(Proto_SetPetPvpResult.ResultCode value, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch (value)
    {
      case Proto_SetPetPvpResult.ResultCode.SUCCESS:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case Proto_SetPetPvpResult.ResultCode.FAILURE_NOT_FOUND:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case Proto_SetPetPvpResult.ResultCode.FAILURE_DUPLICATE_EQUIP:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case Proto_SetPetPvpResult.ResultCode.FAILURE_CONFIRM_ERROR:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case Proto_SetPetPvpResult.ResultCode.FAILURE_UNKNOWN:
        ProtoWriter.WriteInt32(4, dest);
        break;
      default:
        // Any value outside the five named members, such as an integer cast to the enum, goes to
        // ThrowEnumException instead of being written.
        ProtoWriter.ThrowEnumException(dest, value);
        break;
    }
  }

  /// <summary>
  /// Reverses the writer's table: reads one int, with no header read here, and maps 0 to 4 back to
  /// members; the value parameter is not used.
  /// </summary>
  private static Proto_SetPetPvpResult.ResultCode Read(Proto_SetPetPvpResult.ResultCode value, ProtoReader source)
  {
    // The enum default is overwritten for every mapped number from 0 to 4.
    Proto_SetPetPvpResult.ResultCode resultCode = default(Proto_SetPetPvpResult.ResultCode);
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        resultCode = Proto_SetPetPvpResult.ResultCode.SUCCESS;
        break;
      case 1:
        resultCode = Proto_SetPetPvpResult.ResultCode.FAILURE_NOT_FOUND;
        break;
      case 2:
        resultCode = Proto_SetPetPvpResult.ResultCode.FAILURE_DUPLICATE_EQUIP;
        break;
      case 3:
        resultCode = Proto_SetPetPvpResult.ResultCode.FAILURE_CONFIRM_ERROR;
        break;
      case 4:
        resultCode = Proto_SetPetPvpResult.ResultCode.FAILURE_UNKNOWN;
        break;
      default:
        // A number such as 7, which has no member, is reported through ThrowEnumException together
        // with the enum type.
        source.ThrowEnumException(typeof (Proto_SetPetPvpResult.ResultCode), num);
        break;
    }
    return resultCode;
  }

  /// <summary>
  /// Both fields are written even when zero, so every request carries fields 1 and 2; for example,
  /// arrayIndex 0 and petUid 42 go out as zigzag varints 0 and 84.
  /// </summary>
  private static void Write(Proto_SetPvp value, ProtoWriter dest)
  {
    // Exact type check: a subclass could carry members this method does not write, so it is
    // rejected rather than serialized as the base type.
    if (value.GetType() != typeof (Proto_SetPvp))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_SetPvp), value.GetType());
    int arrayIndex = value.arrayIndex;
    ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt32(arrayIndex, dest);
    long petUid = value.petUid;
    ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt64(petUid, dest);
    // Unknown fields captured by Read are emitted again after the known ones.
    ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Reads fields 1 and 2 in the same loop shape as the other readers; a field absent from the
  /// input leaves the passed-in or default value untouched.
  /// </summary>
  private static Proto_SetPvp Read(Proto_SetPvp value, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {        
      switch (field)
      {
        default:
          if (value == null)
          {
            value = new Proto_SetPvp();
            ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          continue;
        case 1:
          if (value == null)
          {
            value = new Proto_SetPvp();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.arrayIndex = source.ReadInt32();
          continue;
        case 2:
          if (value == null)
          {
            value = new Proto_SetPvp();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.petUid = source.ReadInt64();
          continue;
      }
    }
    if (value == null)
    {
      value = new Proto_SetPvp();
      ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// resultCode is always written, while fields 3 to 5 are skipped when zero; Read leaves absent
  /// fields unchanged, so on a fresh object a skipped 0 reads back as 0.
  /// </summary>
  private static void Write(Proto_SetPvpResult value, ProtoWriter dest)
  {
    if (value.GetType() != typeof (Proto_SetPvpResult))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_SetPvpResult), value.GetType());
    int resultCode = value.resultCode;
    ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt32(resultCode, dest);
    List<NotifyInfo> notifyList = value.notifyList;
    // A null list and an empty list both write nothing, so the reader cannot tell them apart.
    if (notifyList != null)
    {
      List<NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
      while (enumerator.MoveNext())
      {
        NotifyInfo notifyInfo = enumerator.Current;
        // Each element gets its own field-2 header with the String (length-delimited) wire type;
        // the list is not packed, which is the layout the reader's TryReadFieldHeader loop
        // expects.
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        // The token ties this nested write to its length prefix, which EndSubItem completes once
        // NotifyInfo has been written.
        SubItemToken token = ProtoWriter.StartSubItem(notifyInfo, dest);
        GameProtocolSerializer.Write(notifyInfo, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    int arrayIndex = value.arrayIndex;
    // Zero is what a reader leaves on a fresh object, so omitting it saves bytes without changing
    // the decoded result.
    if (arrayIndex != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(arrayIndex, dest);
    }
    long petUid = value.petUid;
    if (petUid != 0L)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt64(petUid, dest);
    }
    long petPvpHeaderPetUid = value.petPvpHeaderPetUid;
    if (petPvpHeaderPetUid != 0L)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt64(petPvpHeaderPetUid, dest);
    }
    ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Field layout matches the writer above: 1 resultCode, 2 repeated NotifyInfo, 3 arrayIndex, 4
  /// petUid, 5 petPvpHeaderPetUid. This is the same numbering the Proto_SetPetPvpResult reader
  /// uses.
  /// </summary>
  private static Proto_SetPvpResult Read(Proto_SetPvpResult value, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {        
      switch (field)
      {
        default:
          if (value == null)
          {
            value = new Proto_SetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          continue;
        case 1:
          if (value == null)
          {
            value = new Proto_SetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.resultCode = source.ReadInt32();
          continue;
        case 2:
          if (value == null)
          {
            value = new Proto_SetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          // Same run-based list handling as the Proto_SetPetPvpResult reader: a later separate run
          // of field 2 replaces this list.
          List<NotifyInfo> list = null;
          if (list == null)
            list = new List<NotifyInfo>();
          int num = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoReader.StartSubItem(source);
            NotifyInfo notifyInfo = GameProtocolSerializer.Read((NotifyInfo) null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(notifyInfo);
          }
          while (source.TryReadFieldHeader(num));
          if (list != null)
          {
            value.notifyList = list;
            continue;
          }
          continue;
        case 3:
          if (value == null)
          {
            value = new Proto_SetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.arrayIndex = source.ReadInt32();
          continue;
        case 4:
          if (value == null)
          {
            value = new Proto_SetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.petUid = source.ReadInt64();
          continue;
        case 5:
          if (value == null)
          {
            value = new Proto_SetPvpResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.petPvpHeaderPetUid = source.ReadInt64();
          continue;
      }
    }
    if (value == null)
    {
      value = new Proto_SetPvpResult();
      ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// resultCode in the message is stored as a plain int. This enum mapping uses the same fixed wire
  /// numbers 0 to 4, with code 1 meaning FAILURE_NOT_FOUND here instead of INVALID_RANK.
  /// </summary>
  private static void Write(Proto_SetPvpResult.ResultCode value, ProtoWriter dest)
  {
    // Wire numbers here do not depend on the C# values of the members; only this table and the
    // reader below must agree.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch (value)
    {
      case Proto_SetPvpResult.ResultCode.SUCCESS:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case Proto_SetPvpResult.ResultCode.FAILURE_NOT_FOUND:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case Proto_SetPvpResult.ResultCode.FAILURE_DUPLICATE_EQUIP:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case Proto_SetPvpResult.ResultCode.FAILURE_CONFIRM_ERROR:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case Proto_SetPvpResult.ResultCode.FAILURE_UNKNOWN:
        ProtoWriter.WriteInt32(4, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
    }
  }

  /// <summary>
  /// Decodes the same 0 to 4 table, and any other number reaches ThrowEnumException.
  /// </summary>
  private static Proto_SetPvpResult.ResultCode Read(Proto_SetPvpResult.ResultCode value, ProtoReader source)
  {
    Proto_SetPvpResult.ResultCode resultCode = default(Proto_SetPvpResult.ResultCode);
    int num = source.ReadInt32();
    switch (num)
    {
      case 0:
        resultCode = Proto_SetPvpResult.ResultCode.SUCCESS;
        break;
      case 1:
        resultCode = Proto_SetPvpResult.ResultCode.FAILURE_NOT_FOUND;
        break;
      case 2:
        resultCode = Proto_SetPvpResult.ResultCode.FAILURE_DUPLICATE_EQUIP;
        break;
      case 3:
        resultCode = Proto_SetPvpResult.ResultCode.FAILURE_CONFIRM_ERROR;
        break;
      case 4:
        resultCode = Proto_SetPvpResult.ResultCode.FAILURE_UNKNOWN;
        break;
      default:
        source.ThrowEnumException(typeof (Proto_SetPvpResult.ResultCode), num);
        break;
    }
    return resultCode;
  }

  /// <summary>
  /// Writes all four fields in number order even when zero, using 64-bit writes for the two uids
  /// and 32-bit writes for towerId and arrayIndex, all zigzag; towerId -2, for example, goes out as
  /// varint 3.
  /// </summary>
  private static void Write(Proto_SetSeizerPet value, ProtoWriter dest)
  {
    if (value.GetType() != typeof (Proto_SetSeizerPet))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_SetSeizerPet), value.GetType());
    long characterUid = value.characterUid;
    ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt64(characterUid, dest);
    int towerId = value.towerId;
    ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt32(towerId, dest);
    long petUid = value.petUid;
    ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt64(petUid, dest);
    int arrayIndex = value.arrayIndex;
    ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt32(arrayIndex, dest);
    ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Assigns 64-bit reads to the two uid fields and 32-bit reads to towerId and arrayIndex,
  /// matching the widths the writer uses for fields 1 to 4.
  /// </summary>
  private static Proto_SetSeizerPet Read(Proto_SetSeizerPet value, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {        
      switch (field)
      {
        default:
          if (value == null)
          {
            value = new Proto_SetSeizerPet();
            ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          continue;
        case 1:
          if (value == null)
          {
            value = new Proto_SetSeizerPet();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.characterUid = source.ReadInt64();
          continue;
        case 2:
          if (value == null)
          {
            value = new Proto_SetSeizerPet();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.towerId = source.ReadInt32();
          continue;
        case 3:
          if (value == null)
          {
            value = new Proto_SetSeizerPet();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.petUid = source.ReadInt64();
          continue;
        case 4:
          if (value == null)
          {
            value = new Proto_SetSeizerPet();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.arrayIndex = source.ReadInt32();
          continue;
      }
    }
    if (value == null)
    {
      value = new Proto_SetSeizerPet();
      ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// The result numbers its fields differently from the request: characterUid 3, towerId 4,
  /// arrayIndex 5, petUid 6, seizerPartyPetUid 7. Every field except resultCode and the list is
  /// omitted when zero.
  /// </summary>
  private static void Write(Proto_SetSeizerPetResult value, ProtoWriter dest)
  {
    if (value.GetType() != typeof (Proto_SetSeizerPetResult))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_SetSeizerPetResult), value.GetType());
    int resultCode = value.resultCode;
    ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
    ProtoWriter.WriteInt32(resultCode, dest);
    List<NotifyInfo> notifyList = value.notifyList;
    if (notifyList != null)
    {
      List<NotifyInfo>.Enumerator enumerator = notifyList.GetEnumerator();
      while (enumerator.MoveNext())
      {
        NotifyInfo notifyInfo = enumerator.Current;
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(notifyInfo, dest);
        GameProtocolSerializer.Write(notifyInfo, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    long characterUid = value.characterUid;
    if (characterUid != 0L)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt64(characterUid, dest);
    }
    int towerId = value.towerId;
    if (towerId != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(towerId, dest);
    }
    int arrayIndex = value.arrayIndex;
    if (arrayIndex != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(arrayIndex, dest);
    }
    long petUid = value.petUid;
    if (petUid != 0L)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt64(petUid, dest);
    }
    long seizerPartyPetUid = value.seizerPartyPetUid;
    if (seizerPartyPetUid != 0L)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt64(seizerPartyPetUid, dest);
    }
    ProtoWriter.AppendExtensionData(value, dest);
  }

  /// <summary>
  /// Mirrors the writer's numbering 1 to 7; changing a number on only one side would put values
  /// into the wrong member or into extension data.
  /// </summary>
  private static Proto_SetSeizerPetResult Read(Proto_SetSeizerPetResult value, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {        
      switch (field)
      {
        default:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData(value);
          continue;
        case 1:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.resultCode = source.ReadInt32();
          continue;
        case 2:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          // Only a consecutive run of field-2 entries shares one list; a later separate run
          // replaces it.
          List<NotifyInfo> list = null;
          if (list == null)
            list = new List<NotifyInfo>();
          int num = source.FieldNumber;
          do
          {
            SubItemToken token = ProtoReader.StartSubItem(source);
            NotifyInfo notifyInfo = GameProtocolSerializer.Read((NotifyInfo) null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(notifyInfo);
          }
          while (source.TryReadFieldHeader(num));
          if (list != null)
          {
            value.notifyList = list;
            continue;
          }
          continue;
        case 3:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.characterUid = source.ReadInt64();
          continue;
        case 4:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.towerId = source.ReadInt32();
          continue;
        case 5:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.arrayIndex = source.ReadInt32();
          continue;
        case 6:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.petUid = source.ReadInt64();
          continue;
        case 7:
          if (value == null)
          {
            value = new Proto_SetSeizerPetResult();
            ProtoReader.NoteObject(value, source);
          }
          source.Hint(WireType.SignedVariant);
          value.seizerPartyPetUid = source.ReadInt64();
          continue;
      }
    }
    // Covers an empty input with no instance passed in, so callers always get an object back.
    if (value == null)
    {
      value = new Proto_SetSeizerPetResult();
      ProtoReader.NoteObject(value, source);
    }
    return value;
  }
}
