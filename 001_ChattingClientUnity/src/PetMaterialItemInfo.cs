/*
 * Holds one pet material item's index and count, copied from a PetMaterialItem message.
 */
using UnityEngine;
using net.fenreto.dreamc;
using net.fenreto.dreamc.proto;

public class PetMaterialItemInfo 
{
	private int	m_Index;			// 인덱스
	private int	m_Count;			// 개수
	
	public PetMaterialItemInfo() { }
	
	private void Clear() {
		m_Index = 0;
		m_Count = 0;
	}

	public void PROTOUnmarshall(net.fenreto.dreamc.proto.PetMaterialItem protoinfo)
	{
		// A null message leaves the earlier values; otherwise both fields are reset and then
		// overwritten.
		if(null == protoinfo) return;
		
		Clear();
		
		m_Index = protoinfo.index;
		m_Count = protoinfo.count;
	}
	
	// Accessor
	public int Index	{get{return m_Index;}set{m_Index = value;}}
	public int Count	{get{return m_Count;}set{m_Count = value;}}
};
