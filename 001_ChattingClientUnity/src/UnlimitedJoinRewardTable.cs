/*
 * Loads UnlimitedJointRewardProperty rows from Rewards/Reward XML elements into the base DataList
 * through TutorialList, which adds no logic of its own.
 */
using System.Xml.Serialization;

[XmlRoot("UnlimitedJoinRewardTable")]
public class UnlimitedJoinRewardTable : Table<UnlimitedJoinRewardTable, UnlimitedJointRewardProperty>
{
    public UnlimitedJoinRewardTable() { }

    [XmlArray("Rewards")]
    [XmlArrayItem("Reward")]
    public UnlimitedJointRewardProperty[] TutorialList
    {
        get
        {
            return DataList;
        }
        set
        {
            DataList = value;
        }
    }
}
