

/*
 * A request packet with the URL seizer/setseizerpet, answered by PKT_SetSeizerPetResult. It
 * carries the character UID, tower ID, pet UID and slot index as plain auto-properties.
 * HTTPMarshall writes them as JSON, and PROTOMarshall assigns each property from the matching
 * proto payload field.
 */
#region Marshall

[MessageHandler((short)ePacketID.PKT_SetSeizerPet)]
public class PKT_SetSeizerPet : cPacket
{
	// USING PACKET VARIABLE

	// USING PACKET FUNCTION

	public PKT_SetSeizerPet()
	{
		PacketID = (ushort)ePacketID.PKT_SetSeizerPet;
		ResultPacketID = (ushort)ePacketID.PKT_SetSeizerPetResult;
		PacketUrl = "seizer/setseizerpet";
	}

#region NotUsed_By_Handler
    private net.fenreto.dreamc.proto.Proto_SetSeizerPet payload = new net.fenreto.dreamc.proto.Proto_SetSeizerPet();
	public long CharacterUID { get; set; }

	public int TowerId { get; set; }

	public long PetUID { get; set; }

	public int ArrayIndex { get; set; }
#endregion NotUsed_By_Handler
	
	/// <summary>
	/// Writes the four properties between JsonWriteStart and JsonWriteEnd. Two JSON keys differ in
	/// case from their property names: CharacterUid for CharacterUID and PetUid for PetUID.
	/// </summary>
	public override void HTTPMarshall(ref JSONObject jObject)
	{
		jObject.JsonWriteStart();
		jObject.Write(CharacterUID, "CharacterUid");
		jObject.Write(TowerId, "TowerId");
		jObject.Write(PetUID, "PetUid");
		jObject.Write(ArrayIndex, "ArrayIndex");
		jObject.JsonWriteEnd();
	}

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	// override othe functions
 
    public override void PROTOClear()
    {
    }

    /// <summary>
    /// Each property is assigned from the matching payload field: characterUid, towerId, petUid and
    /// arrayIndex.
    /// </summary>
    public override void PROTOMarshall()
    {
        // USING PROTOBUF PAYLOAD VARIABLE
        this.CharacterUID = this.payload.characterUid;
        // USING PROTOBUF PAYLOAD VARIABLE
        this.TowerId = this.payload.towerId;
        // USING PROTOBUF PAYLOAD VARIABLE
        this.PetUID = this.payload.petUid;
        // USING PROTOBUF PAYLOAD VARIABLE
        this.ArrayIndex = this.payload.arrayIndex;

    }

    public override void PROTOUnmarshall()
    {
    }

    public override object getPayload()
    {
        return this.payload;
    }
}

#endregion
