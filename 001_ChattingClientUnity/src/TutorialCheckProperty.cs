/*
 * Decides whether a tutorial sequence group should open for the current player. Each row names a
 * group and an open type with its parameters. GetCheck finds the row for a group and tests the
 * condition for its open type against the cached user info packet, seizer tower state, server
 * tutorial flags and mode limits. GetProperty returns the row itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;


public class TutorialCheckProperty : BaseProperty
{
    [XmlAttribute("SequnceGroup")]
    public int SequnceGroup;
    [XmlAttribute("OpenType")]
    public TutorialOpenType OpenType;
    [XmlAttribute("Level")]
    public int Level;
    [XmlAttribute("QuestID")]
    public int QuestID;
    [XmlAttribute("PreGroup")]
    public int PreGroup;
    [XmlAttribute("ModeName")]
    public WorldManager.BattleMod ModeName;

    public TutorialCheckProperty()
    {
    }
}

[XmlRoot("TutorialCheckTable")]
public class TutorialCheckTable : Table<TutorialCheckTable, TutorialCheckProperty>
{
    public TutorialCheckTable()
    {
    }

    [XmlArray("TutorialCheckItems"), XmlArrayItem("TutorialCheckItem")]
    public TutorialCheckProperty[] TutorialCheckList
    {
        get { return DataList; }

        set{ DataList = value; }
    }

    static public bool GetCheck(long Group)
    {
        PKT_GetUserInfoResult userput = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        // Only the first row with this group is used; the long argument is compared against the
        // int column.
        TutorialCheckProperty property = TutorialCheckTable.TableList.Find(rx => rx.SequnceGroup == Group);

        // No row, or an open type of NONE, means the group never opens.
        if (property == null)
            return false;

        if (property.OpenType == TutorialOpenType.NONE)
            return false;

        bool isNewTutoQuest = false;

        switch (property.OpenType)
        {
            case TutorialOpenType.ActivityGiftGroup_2:
                if (NewTutorialManager.Instance.IsSeverCheck(1) && userput.PetCount == 1)
                    isNewTutoQuest = true;
                break;
            case TutorialOpenType.PetAdminGroup_3:
                if (userput.PetCount > 1)
                    isNewTutoQuest = true;
                break;
            // Opens if any one character has reached the row's level; the loop keeps going but
            // never resets the flag.
            case TutorialOpenType.Level:
                foreach (CharacterDataInfo Chars in userput.Characters)
                {
                    if (Chars.CharLevel >= property.Level)
                        isNewTutoQuest = true;
                }
                break;
            case TutorialOpenType.Mode:
                if (ModeLimitedTable.IsLimited(property.ModeName))
                    isNewTutoQuest = true;
                break;
            case TutorialOpenType.Clear:
                if (userput.UserInfo2Game.IsCompliteQuest(property.QuestID))
                    isNewTutoQuest = true;
                break;
            // Same any-character test as Level, but the threshold is the global
            // UNIQUE_WEAPON_LEVEL value instead of the row's Level column.
            case TutorialOpenType.Unique:
                foreach (CharacterDataInfo Chars in userput.Characters)
                {
                    if (Chars.CharLevel >= (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_WEAPON_LEVEL))
                        isNewTutoQuest = true;
                }
                break;
            case TutorialOpenType.SeizerGroup_13:
                PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
                PKT_FinishBattleSeizer battleresult = (PKT_FinishBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizer);
                List<SeizerTower> Tower = result.TowerInfoList.Values.ToList().FindAll(rx => rx.TowerID != 1 && rx.State == 100);  // 타워1제외 클리어한
                // Opens only when exactly one such tower exists, it is tower 2, and the seizer
                // battle result flags a boss reward.
                if (Tower.Count == 1 && Tower[0].TowerID == 2 && battleresult.IsBossReward)                                         // Boss Destroy 소멸 튜토리얼
                    isNewTutoQuest = true;
                break;
            case TutorialOpenType.SeizerGroup_14:
                PKT_GetSeizerInfoResult reresult = cPacketManager.Instance.GetSeizerInfoResult();
                PKT_FinishBattleSeizer rebattleresult = (PKT_FinishBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizer);
                // Any tower 2 whose State equals 100 opens the group.
                SeizerTower resources = reresult.TowerInfoList.Values.ToList().Find(rx => rx.TowerID == 2 && rx.State == 100);
                if (resources != null)
                    isNewTutoQuest = true;
                break;
            case TutorialOpenType.SeizerGroup_15:
                PKT_GetSeizerInfoResult minresult = cPacketManager.Instance.GetSeizerInfoResult();
                PKT_FinishBattleSeizer minbattleresult = (PKT_FinishBattleSeizer)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishBattleSeizer);
                // Returns straight away when server check 14 passes; otherwise control reaches the
                // final return, which yields false here.
                if (NewTutorialManager.Instance.IsSeverCheck(14) == true)
                    return true;
                break;
        }

        // Open types without a case leave the flag false.
        return isNewTutoQuest;
    }

    static public TutorialCheckProperty GetProperty(long Group)
    {
        // Returns the first row for the group, or null when none matches.
        TutorialCheckProperty Check = TutorialCheckTable.TableList.Find(rx => rx.SequnceGroup == Group);

        if (Check == null)
            return null;
        return Check;
    }
}
