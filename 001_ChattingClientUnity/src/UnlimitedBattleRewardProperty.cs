/*
 * Defines a reward row for each Round. It carries point and gold amounts for normal, elite and
 * boss fields, plus time, clear and target-add points. The table class loads these rows from
 * BattleRewards/BattleReward XML elements into the base DataList.
 */
using System.Xml.Serialization;

public class UnlimitedBattleRewardProperty : BaseProperty
{
    [XmlAttribute("Round")]
    public int Round;

    [XmlAttribute("NormalPoint")]
    public int NormalPoint;
    [XmlAttribute("NormalGold")]
    public int NormalGold;

    [XmlAttribute("ElitePoint")]
    public int ElitePoint;
    [XmlAttribute("EliteGold")]
    public int EliteGold;

    [XmlAttribute("BossPoint")]
    public int BossPoint;
    [XmlAttribute("BossGold")]
    public int BossGold;

    [XmlAttribute("TimePoint")]
    public int TimePoint;

    [XmlAttribute("ClearPoint")]
    public int ClearPoint;

    [XmlAttribute("TargetAddPoint")]
    public int TargetAddPoint;
     
}
[XmlRoot("UnlimitedBattleRewardTable")]
public class UnlimitedBattleRewardTable : Table<UnlimitedBattleRewardTable, UnlimitedBattleRewardProperty>
{
    public UnlimitedBattleRewardTable() { }

    [XmlArray("BattleRewards")]
    [XmlArrayItem("BattleReward")]
    public UnlimitedBattleRewardProperty[] BattleList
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

    /// <summary>
    /// Returns the first row whose Round matches, or null when no row has that round.
    /// </summary>
    public static UnlimitedBattleRewardProperty GetRewardProperty(int Round)
    {
        return TableList.Find(rx => (rx.Round == Round));
    }
}
