/*
 * Stores a pet placed in a tower slot: tower ID, slot index, pet UID, pet index and enchant level.
 * It can be filled from a JSON object, from a protobuf tower-pet message, from a protobuf pet (UID
 * and index only) or from a PetInfo. ClonePetInfo builds a new PetInfo from the UID, index and
 * enchant level.
 */
using net.fenreto.dreamc.proto;

public class SeizerTowerPet 
{
	private int		m_towerId;
	private int		m_arrayIndex;
	private long	m_petUID;

	private int		m_petIndex;
	private int		m_enchantLevel;

	public SeizerTowerPet() { }
	public int TowerID { get { return m_towerId; } set { m_towerId = value;} }
	public int ArrayIndex { get { return m_arrayIndex; } set { m_arrayIndex = value; } }
	public long PetUID2 { get { return m_petUID; } set { m_petUID = value; } }

	public int PetIndex { get { return m_petIndex; } set { m_petIndex = value; } }
	public int EnchantLevel { get { return m_enchantLevel; } set { m_enchantLevel = value; } }

	public void HTTPMarshall()
	{
		
	}
	public void HTTPUnmarshall(JSONObject jObject)
	{
		// A null JSON object resets every field to 0; otherwise each Read takes the value under
		// the named key into the field by ref.
		if(null == jObject) { Clear(); return; }
		jObject.Read(ref m_towerId , "TowerId");
		jObject.Read(ref m_arrayIndex , "ArrayIndex");
		jObject.Read(ref m_enchantLevel , "EnchantLevel");
		jObject.Read(ref m_petUID, "PetUID");
		jObject.Read(ref m_petIndex, "PetIndex");
	}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SeizerTowerPet proto)
	{
		// Casting to object makes this a plain reference test that skips any overloaded operator.
		// Unlike the JSON path, a null message leaves the fields unchanged.
		if(null == (object)proto) { return; }
		m_towerId = proto.towerId;
		m_arrayIndex = proto.arrayIndex;
		m_petUID = proto.petUID;
		m_petIndex = proto.petIndex;
		m_enchantLevel = proto.enchantLevel;
	}

	
	/// <summary>
	/// Touches only the UID and index; tower, slot and enchant level keep their values.
	/// </summary>
	public void SetByPet( net.fenreto.dreamc.proto.Pet proto )
	{
		m_petUID = proto.petUID;
		m_petIndex = proto.petIndex;
	}

	private void Clear()
	{
		m_towerId = 0;
		m_arrayIndex = 0;
		m_petUID = 0;
		m_petIndex = 0;
		m_enchantLevel = 0;
	}

	public void Clone( PetInfo info , int towerid, int index )
	{
		m_towerId = towerid;
		m_arrayIndex = index;
		m_petUID = info.PetUID;
		m_petIndex = info.PetIndex;
		m_enchantLevel = info.EnchantLevel;
	}

	public PetInfo ClonePetInfo()
	{
		// Returns a new PetInfo each call, so changes to it do not reach this object.
		PetInfo petinfo = new PetInfo();
		petinfo.PetUID = PetUID2;
		petinfo.PetIndex = PetIndex;
		petinfo.EnchantLevel = EnchantLevel;
		return petinfo;
	}
}
