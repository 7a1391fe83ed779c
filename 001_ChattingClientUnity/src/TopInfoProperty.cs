using System;
using System.Xml.Serialization;

/// <summary>
/// 실제 테이블 파일의 한줄
/// 게임이 구동되면 이 클래스는 1줄 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
public class TopInfoProperty : BaseProperty
{
    /// <summary>
    /// Empty TOPINFOTYPE maps to NONE; any other text must exactly match an enum name, since the
    /// parse is case-sensitive, or it throws.
    /// </summary>
    [XmlAttribute("TOPINFOTYPE")]
    public string m_TopType = string.Empty;
    [XmlAttribute("Title")]
    public string Title = string.Empty;

    public TopInfoProperty()
    {
    }

    /// <summary>
    /// Parsed on every read, not cached.
    /// </summary>
    public TOPINFOTYPE TopType
        { get { return (string.IsNullOrEmpty(this.m_TopType)) ? TOPINFOTYPE.NONE : (TOPINFOTYPE)Enum.Parse(typeof(TOPINFOTYPE), m_TopType); } }
}

/// <summary>
/// 실제 테이블 파일
/// 게임이 구동되면 이 클래스는 XML의 테이블 파일 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
[XmlRoot("TopInfoTable")]
public class TopInfoTable : Table<TopInfoTable, TopInfoProperty>
{
    public TopInfoTable()
    {
    }

    [XmlArray("States"), XmlArrayItem("State")]
    public TopInfoProperty[] GrobalVariableDataList
    {
        get
        { return Table<TopInfoTable, TopInfoProperty>.DataList; }

        set
        {
            Table<TopInfoTable, TopInfoProperty>.DataList = value;
        }
    }
}
