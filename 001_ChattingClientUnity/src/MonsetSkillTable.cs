using System.Xml.Serialization;

// The monster (pet) skills, laid out like SkillTable.
[XmlRoot("MonsetSkillTable")]
public class MonsetSkillTable : Table<MonsetSkillTable, MonsetSkillProperty>
{
    [XmlArray("Skills"), XmlArrayItem("Skill")]
    public MonsetSkillProperty[] SkillPropertylist
    {
        get { return DataList; }
        set { DataList = value; }
    }
}
