using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// 캐릭터 생성 시 필요한 정보들에 대한 XML파일을 읽어들여서 구성한다.
/// 참조하는 곳은 옷장과 스텟창 등이 될 것이다.
/// </summary>
[XmlRoot("CharacterTable")]
public class CreateCharacterInfoTable : Table<CreateCharacterInfoTable, CreateCharacterInfoProperty>
{
    public CreateCharacterInfoTable() {}

    /// <summary>
	/// 옷장 UI와 캐릭터 선택 UI를 어떤식으로 배치해야하는지에 대한 정보를 담는다.
	/// </summary>
    [XmlArrayItemAttribute("Character")]
    [XmlArray("Characters")]
    public CreateCharacterInfoProperty[] CreateCharacterInfoList
    {
		// The array is the base table's DataList itself, so XML deserialization fills the shared
		// data directly.
		get { return DataList; }
		set { DataList = value; }
    }

    /// <summary>
    /// Values start at -1 so NOT_VIEW sits below VIEW, and MAX counts the real views.
    /// </summary>
    public enum OpenView
    {
    	NOT_VIEW = -1,
        VIEW,
        FIRST_VIEW,
        EVNET_VIEW,
        MAX,
    }
}
