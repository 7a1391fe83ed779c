using System;
using System.Xml.Serialization;

/// <summary>
/// 실제 테이블 파일의 한줄
/// 게임이 구동되면 이 클래스는 1줄 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
public class TutorialRewardProperty : BaseProperty
{
    [XmlAttribute("SequnceGroup")]
    public int SequnceGroup = 0;
    [XmlAttribute("RewardType")]
    public int RewardType = 0;
    [XmlAttribute("RewardCount")]
    public int RewardCount = 0;
    [XmlAttribute("Index")]
    public int Index = 0;
    
    public TutorialRewardProperty()
    {
    }
}

/// <summary>
/// 실제 테이블 파일
/// 게임이 구동되면 이 클래스는 XML의 테이블 파일 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
[XmlRoot("TutorialRewardTable")]
public class TutorialRewardTable : Table<TutorialRewardTable, TutorialRewardProperty>
{
    public TutorialRewardTable()
    {
    }

    [XmlArray("TutorialRewardItems"), XmlArrayItem("TutorialRewardItem")]
    public TutorialRewardProperty[] TutorialRewardList
    {
        get { return DataList; }

        set { DataList = value; }
    }
}
