using System.Xml.Serialization;

/// <summary>
/// 실제 테이블 파일의 한줄
/// 게임이 구동되면 이 클래스는 1줄 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
public class TutorialMassageProperty : BaseProperty
{
    [XmlAttribute("Text")]
    public string Text = string.Empty;
    [XmlAttribute("Title")]
    public string Title = string.Empty;

    public TutorialMassageProperty()
    {
    }
}

/// <summary>
/// 실제 테이블 파일
/// 게임이 구동되면 이 클래스는 XML의 테이블 파일 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
[XmlRoot("TutorialMassageTable")]
public class TutorialMassageTable : Table<TutorialMassageTable, TutorialMassageProperty>
{
    public TutorialMassageTable()
    {
    }

    [XmlArray("TutorialMassageItems"), XmlArrayItem("TutorialMassageItem")]
    public TutorialMassageProperty[] TutorialTextList
    {
        get { return DataList; }

        set { DataList = value; }
    }

    /// <summary>
    /// Returns an empty string rather than null when the name is not found, so callers can display
    /// the result directly.
    /// </summary>
    static public string GetText(string Name)
    {
        TutorialMassageProperty key = TutorialMassageTable.TableList.Find(rx => rx.Name == Name);
      
        if (key == null)
            return string.Empty;
        return key.Text;
    }
}
