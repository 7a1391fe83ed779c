/*
 * Holds a pet's array index, pet index, level and enchant level. They are read from the JSON keys
 * ArrayIndex, PetIndex and PetLevel, or from a SimplePetInfo message, which alone sets
 * EnchantLevel.
 */
using UnityEngine;

public class SimplePetInfo
{
	// Private variable---------------------
	private int m_arrayIndex;
	private int m_petIndex;
	private int m_petLevel;
	// end Private variable-----------------
	public SimplePetInfo()
	{
		m_arrayIndex = 0;
		m_petIndex = 0;
		m_petLevel = 0;
	}

	/// <summary>
	/// Empty, so a null input to either unmarshall leaves the earlier values in place.
	/// </summary>
	private void Clear()
	{
	}

	public void HTTPMarshall() { }

	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();

		if (jObject == null) return;

		jObject.Read(ref m_arrayIndex, "ArrayIndex");
		jObject.Read(ref m_petIndex, "PetIndex");
		jObject.Read(ref m_petLevel, "PetLevel");
	}



	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SimplePetInfo info)
	{
		Clear();

		if (info == null) return;

		m_arrayIndex = info.arrayIndex;
		m_petIndex = info.petIndex;
		m_petLevel = info.petLevel;
		EnchantLevel = info.enchantLevel;
	}


	public int ArrayIndex { get { return m_arrayIndex; } set { m_arrayIndex = value; } }
	public int PetIndex { get { return m_petIndex; } set { m_petIndex = value; } }
	public int PetLevel { get { return m_petLevel; } set { m_petLevel = value; } }

	/// <summary>
	/// HTTPUnmarshall never touches this, so a JSON-filled object keeps its current enchant level,
	/// 0 on a new object.
	/// </summary>
	public int EnchantLevel { get; private set; }
}
