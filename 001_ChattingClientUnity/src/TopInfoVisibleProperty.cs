/*
 * Maps one XML row of visibility bytes, one attribute per top-bar element, and the table that
 * holds all rows. Value gathers the twelve named bytes into an array indexed by TOPINFOTYPE, so
 * callers can look one up by enum value.
 */
using System.Xml.Serialization;

/// <summary>
/// 실제 테이블 파일의 한줄
/// 게임이 구동되면 이 클래스는 1줄 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
public class TopInfoVisibleProperty : BaseProperty
{
    [XmlAttribute("Title")]
    public byte m_Title;
    [XmlAttribute("QuestActPoint")]
    public byte m_QuestActPoint;
    [XmlAttribute("Gem")]
    public byte m_Gem;
    [XmlAttribute("Gold")]
    public byte m_Gold;
    [XmlAttribute("Heart")]
    public byte m_Heart;
    [XmlAttribute("Mail")]
    public byte m_Mail;
    [XmlAttribute("Option")]
    public byte m_Option;
    [XmlAttribute("Chat")]
    public byte m_Chat;
    [XmlAttribute("Back")]
    public byte m_Back;
    [XmlAttribute("Stage")]
    public byte m_Stage;
    [XmlAttribute("Mithril")]
    public byte m_Mithril;
    [XmlAttribute("SeizerActivate")]
    public byte m_SeizerActivate;
    /// <summary>
    /// Cache filled by the Value getter; null until first read.
    /// </summary>
    byte[] m_Value;

    public TopInfoVisibleProperty()
    {
    }

    /// <summary>
    /// Built on first read and then reused, so changes to the byte fields after that are not
    /// reflected. Each TOPINFOTYPE used here must cast to an index below 12, or the assignment
    /// throws.
    /// </summary>
    public byte[] Value
    {
        get
        {
            if (m_Value == null)
            {
                m_Value = new byte[12];
                m_Value[(int)TOPINFOTYPE.TITLE] = m_Title;
                m_Value[(int)TOPINFOTYPE.QUESTACTPOINT] = m_QuestActPoint;
                m_Value[(int)TOPINFOTYPE.GEM] = m_Gem;
                m_Value[(int)TOPINFOTYPE.GOLD] = m_Gold;
                m_Value[(int)TOPINFOTYPE.HEART] = m_Heart;
                m_Value[(int)TOPINFOTYPE.MAIL] = m_Mail;
                m_Value[(int)TOPINFOTYPE.OPTION] = m_Option;
                m_Value[(int)TOPINFOTYPE.CHAT] = m_Chat;
                m_Value[(int)TOPINFOTYPE.BACK] = m_Back;
                m_Value[(int)TOPINFOTYPE.STAGE] = m_Stage;
                m_Value[(int)TOPINFOTYPE.MITHRIL] = m_Mithril;
                m_Value[(int)TOPINFOTYPE.SEIZERACTIVATE] = m_SeizerActivate;
            }

            return m_Value; 
        }
    }
}

/// <summary>
/// 실제 테이블 파일
/// 게임이 구동되면 이 클래스는 XML의 테이블 파일 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
[XmlRoot("TopInfoVisibleTable")]
public class TopInfoVisibleTable : Table<TopInfoVisibleTable, TopInfoVisibleProperty>
{
    public TopInfoVisibleTable()
    {
    }

    /// <summary>
    /// Assigning the array stores it as the shared table data; the getter returns that same shared
    /// array.
    /// </summary>
    [XmlArray("States"), XmlArrayItem("State")]
    public TopInfoVisibleProperty[] VariableDataList
    {
        get
        { return Table<TopInfoVisibleTable, TopInfoVisibleProperty>.DataList; }

        set
        {
            Table<TopInfoVisibleTable, TopInfoVisibleProperty>.DataList = value;
        }
    }
}
