/*
 * Protobuf serialization for VerifyTransactionResult, plus the model's type-to-key lookup. Write
 * emits fields 1 to 5 in order, then any stored extension data. Read consumes field headers until
 * none remain and creates the object lazily. It keeps unrecognised fields as extension data, so a
 * round trip preserves them. GetKeyImpl maps a type to its key in knownTypes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using net.fenreto.dreamc.proto;

public sealed partial class GameProtocolSerializer : TypeModel
{
    #pragma warning disable 675
    static void Write(VerifyTransactionResult obj, ProtoWriter writer)
    {
        // Only the exact type has a field layout here, so a derived instance is rejected before
        // any bytes are written.
        if(obj.GetType() != typeof(VerifyTransactionResult)) ThrowUnexpectedSubtype(typeof(VerifyTransactionResult), obj.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(obj.transactionId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.result, writer);
        // A null itemId leaves field 3 out entirely, so it arrives as an absent field rather than
        // an empty string.
        if (obj.itemId != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(obj.itemId, writer);
        }

        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.itemAmt, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.marketId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    static VerifyTransactionResult Read(VerifyTransactionResult obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The first field seen creates the object and registers it with NoteObject. If the
                // caller passed an instance, fields merge into it instead.
                if(obj == null) { obj = new VerifyTransactionResult(); ProtoReader.NoteObject(obj, reader); }
                reader.Hint(WireType.Variant);
                obj.transactionId = reader.ReadInt64();
                continue;
            }

            if (num == 2)
            {
                if(obj == null) { obj = new VerifyTransactionResult(); ProtoReader.NoteObject(obj, reader); }
                reader.Hint(WireType.Variant);
                obj.result = reader.ReadInt32();
                continue;
            }

            if (num == 3)
            {
                if(obj == null) { obj = new VerifyTransactionResult(); ProtoReader.NoteObject(obj, reader); }
                string itemId = reader.ReadString();
                if (itemId != null) obj.itemId = itemId;
                continue;
            }

            if (num == 4)
            {
                if(obj == null) { obj = new VerifyTransactionResult(); ProtoReader.NoteObject(obj, reader); }
                reader.Hint(WireType.Variant);
                obj.itemAmt = reader.ReadInt32();
                continue;
            }

            if (num == 5)
            {
                if(obj == null) { obj = new VerifyTransactionResult(); ProtoReader.NoteObject(obj, reader); }
                reader.Hint(WireType.Variant);
                obj.marketId = reader.ReadInt32();
                continue;
            }

            // Any other field number is stored as extension data, which AppendExtensionData in
            // Write emits again.
            if(obj == null) { obj = new VerifyTransactionResult(); ProtoReader.NoteObject(obj, reader); }
            reader.AppendExtensionData(obj);
        }
        // A message with no fields and no target still yields a fresh default instance, never
        // null.
        if(obj == null) { obj = new VerifyTransactionResult(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    #pragma warning restore 675

    protected override int GetKeyImpl(Type type)
    {
        int key;
        if(knownTypes.TryGetValue(type, out key)) return key;
        // -1 means the type is not in knownTypes.
        return -1;
    }
}
