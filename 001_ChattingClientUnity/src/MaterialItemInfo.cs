/*
 * Holds one unique material's index, count, previous count and new-mark state, filled from a
 * network proto message, and looks up its table property only when first asked.
 */
using UnityEngine;
using System;


[AddComponentMenu("")]
public class MaterialItemInfo
{
	private int			m_Index = 0;		// 고유자재 인덱스
	private int			m_Count = 0;		// 고유자재 개수
	private int			m_OldCount = 0;	// 고유자재 개수(전)
    private UniqueMaterialProperty m_myProperty;
	private e_New		m_eNew = e_New.NotNew;// 뉴 표시

	public MaterialItemInfo()
	{
		Clear ();
	}

	public void Clear()
	{
		m_Index			= 0;
		m_Count			= 0;
		m_eNew			= e_New.NotNew;
	}

	public void PROTOUnmarshall( net.fenreto.dreamc.proto.MaterialItem protoinfo)
	{
		// Clear resets index, count and new mark first; OldCount and the cached property are kept.
		Clear();

		m_Index = protoinfo.index;
		m_Count	= protoinfo.count;
	}

	public int Index { get { return m_Index; } set { m_Index = value; } }
	public int Count { get { return m_Count; } set { m_Count = value; } }
	public int OldCount { get { return m_OldCount; } set { m_OldCount = value; } }

    public UniqueMaterialProperty GetMaterialProperty()
    {
        // Looked up once by the current index and cached; later Index changes do not refresh it.
        if (m_myProperty == null)
        {
    		m_myProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(m_Index);
        }
		return m_myProperty;
	}
	
	public e_New eNew {get { return m_eNew; } set { m_eNew = value; }}
}
