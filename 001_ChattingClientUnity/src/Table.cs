using System.Collections.Generic;

/// <summary>
/// An XML table of rows. TTable is the XmlRoot class whose list property hands the rows to
/// DataList; the rows are kept per closed type and loaded on first use.
/// </summary>
public class Table<TTable, TProperty>
	where TTable : class, new()
	where TProperty : BaseProperty
{
	private static TProperty[] m_DataList = null;
	private static List<TProperty> m_TableList = null;
	private static Dictionary<long, TProperty> m_IDMap = null;
	private static Dictionary<string, TProperty> m_NameMap = null;
	private static bool m_loading = false;

	public static TProperty[] DataList
	{
		get
		{
			if (m_DataList == null && !m_loading)
				LoadTable();
			return m_DataList;
		}
		set
		{
			m_DataList = value;
			m_TableList = null;
			m_IDMap = null;
			m_NameMap = null;
		}
	}

	public static List<TProperty> TableList
	{
		get
		{
			if (m_TableList == null && DataList != null)
				m_TableList = new List<TProperty>(m_DataList);
			return m_TableList;
		}
	}

	public static bool IsTableLoaded
	{
		get { return m_DataList != null; }
	}

	public static int Count
	{
		get { return DataList.Length; }
	}

	public static int GetPropertyCount()
	{
		return Count;
	}

	public static TProperty GetPropertyByIndex(int index)
	{
		return DataList[index];
	}

	// The first row of a repeated ID or Name wins; an unknown key gives null. Callers pass int
	// and uint ids.
	public static TProperty GetProperty(long id)
	{
		TProperty[] list = DataList;
		if (m_IDMap == null)
		{
			m_IDMap = new Dictionary<long, TProperty>();
			foreach (TProperty property in list)
				m_IDMap.TryAdd(property.ID, property);
		}

		TProperty found;
		m_IDMap.TryGetValue(id, out found);
		return found;
	}

	public static TProperty GetProperty(string name)
	{
		if (name == null)
			return null;

		TProperty[] list = DataList;
		if (m_NameMap == null)
		{
			m_NameMap = new Dictionary<string, TProperty>();
			foreach (TProperty property in list)
			{
				if (property.Name != null)
					m_NameMap.TryAdd(property.Name, property);
			}
		}

		TProperty found;
		m_NameMap.TryGetValue(name, out found);
		return found;
	}

	// Reads Resources/XML/<TTable> (or the loose file under DataTable.path); deserializing it
	// sets DataList. A file without rows gives an empty table.
	public static void LoadTable()
	{
		m_loading = true;
		try
		{
			DataTable.LoadTable(typeof(TTable).Name, typeof(TTable));
		}
		finally
		{
			m_loading = false;
		}

		if (m_DataList == null)
			DataList = new TProperty[0];
	}

	public static void Clear()
	{
		DataList = null;
	}
}
