using System.Xml.Serialization;

/// <summary>
/// 실제 테이블 파일
/// 게임이 구동되면 이 클래스는 XML의 테이블 파일 단위로 메모리에 로드가 된다. (인스턴스가 생성됨)
/// </summary>
[XmlRoot("TutorialSettingTable")]
public class TutorialSettingTable : NonePropertyTable<TutorialSettingTable>
{
    /// <summary>
    /// Settings read as one object rather than a list of rows; the 0 values remain when a field is
    /// missing from the XML.
    /// </summary>
    public int Character_ID = 0;                // 캐릭터 아이디
    public int Character_Level = 0;             // 캐릭터 레벨
    public int SKILL_LEVEL_1 = 0;               // 캐릭터 기본 스킬 레벨
    public int SKILL_LEVEL_2 = 0;
    public int SKILL_LEVEL_3 = 0;
    public int SKILL_LEVEL_4 = 0;

    public int STEP1_START = 0;                 // 1스칼 튜토리얼 시작
    public int STEP1_END = 0;                   // 1스칼 튜토리얼 종료
    public int STEP2_START = 0;                 // 2스칼 튜토리얼 시작
    public int STEP2_END = 0;                   // 2스칼 튜토리얼 종료
    public int STEP3_START = 0;                 // 3스칼 튜토리얼 시작
    public int STEP3_END = 0;                   // 3스칼 튜토리얼 종료
}
