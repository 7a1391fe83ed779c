/*
 * Holds a character summary: name, index, level, recommend count, and the snapshot and memo with
 * their lengths. HTTPUnmarshall fills all eight values from JSON keys with the same names as the
 * properties, and a null object resets them through the private Clear.
 */
using UnityEngine;

[AddComponentMenu("")]
public class SimpleCharacterInfo {
// Private variable---------------------
	private string m_strName;
	/// <summary>
	/// Index and Level start at 0, while the strings start null until Clear or HTTPUnmarshall sets
	/// them.
	/// </summary>
	private ushort m_Index = 0;
	private ushort m_Level = 0;
	private uint m_RecommendCount;
	private byte m_SnapshotLen;
	private string m_strSnapshot;
	private byte m_MemoLen;
	private string m_strMemo;
// end Private variable-----------------
	public SimpleCharacterInfo() {}

	public void HTTPMarshall() {}
	
	public void HTTPUnmarshall(JSONObject jObject) {
        // Non-null input is read over the current values with no Clear first, unlike the null
        // case.
        if (jObject == null)
        {
            Clear();
            return;
        }
		
		jObject.Read(ref m_strName, "Name");
		jObject.Read(ref m_Index, "Index");
		jObject.Read(ref m_Level, "Level");		
		jObject.Read(ref m_RecommendCount, "RecommendCount");
		jObject.Read(ref m_SnapshotLen, "SnapshotLen");
		jObject.Read(ref m_strSnapshot, "Snapshot");
		jObject.Read(ref m_MemoLen, "MemoLen");
		jObject.Read(ref m_strMemo, "Memo");
	}
	
	/// <summary>
	/// Strings reset to empty rather than null; this reset is reached only through a null object in
	/// HTTPUnmarshall.
	/// </summary>
	private void Clear(){
		m_strName			= string.Empty;
		m_Index				= 0;
		m_Level				= 0;
		m_RecommendCount	= 0;
		m_SnapshotLen = 0;
		m_strSnapshot = string.Empty;
		m_MemoLen = 0;
		m_strMemo = string.Empty;
	}
	
	public string Name			{get{return m_strName;}set{m_strName=value;}}
	public ushort Index			{get{return m_Index;}set{m_Index=value;}}
	public ushort Level			{get{return m_Level;}set{m_Level=value;}}
	public uint RecommendCount		{get{return m_RecommendCount;}set{m_RecommendCount=value;}}		// 추천받은 수

	public byte SnapshotLen		{get{return m_SnapshotLen;}set{m_SnapshotLen = value;}}		// 스냅샷 길이
	public string Snapshot		{get{return m_strSnapshot;}set{m_strSnapshot = value;}}		// 스냅샷
	public byte MemoLen			{get{return m_MemoLen;}set{m_MemoLen = value;}}		// 메모 길이
	public string Memo		{get{return m_strMemo;}set{m_strMemo = value;}}		// 메모
};
