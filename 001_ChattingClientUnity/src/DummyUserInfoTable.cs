/*
 * Loads sample user records from a CSV file into a static dictionary keyed by each row's ID.
 * LoadFile picks the file location, skips the header row and hands each split row to
 * DummyData.LoadData. LoadData reads fixed columns by their UserInfoState positions and chains the
 * character and pet readers, each of which returns the next column to read. The dictionary is
 * never cleared, so rows from every LoadFile call accumulate.
 */
using UnityEngine;
using System.IO;

using System.Collections.Generic;

public class DummyUserInfoTable {

	public DummyUserInfoTable() {}
    public static Dictionary<long, DummyData> m_dummyList = new Dictionary<long, DummyData>();

    public static void LoadFile(string filename)
    {
        string path;
        // With external resources the file is read under DataTable.path; otherwise it comes from
        // the project's Resources/CSV folder.
        if (DataTable.externalresource)
        {
            path = DataTable.path + "/CSV/" + filename + ".csv";
        }
        else
        {
            path = "Assets/Resources/CSV/" + filename + ".csv";
        }

        // A missing file is skipped silently, leaving the dictionary unchanged.
        if (!File.Exists(path)) return;

        string[] lines = File.ReadAllLines(path, System.Text.Encoding.UTF8);

        // Starts at 1 to skip the header line. Fields are split on every comma, so a nickname
        // containing a comma shifts all later columns.
        for(int i=1;i<lines.Length;++i)
        {
            DummyData data = new DummyData();
            string[] param = lines[i].Split(',');
            data.LoadData(param);
            // Dictionary.Add throws on a repeated ID, including one already loaded by an earlier
            // call.
            m_dummyList.Add(data.kaoID, data);
        }
    }

    public class DummyInfo
    {
        public int index;
        public int level;

        /// <summary>
        /// Reads index and level from consecutive columns starting at dataindex and returns the
        /// position after them, so subclasses continue from there.
        /// </summary>
        public virtual int Load(string[] str, int dataindex)
        {
            index = int.Parse(str[dataindex++]);
            level = int.Parse(str[dataindex++]);
            return dataindex;
        }
    }

    public class DummyCharacter:DummyInfo
    {
        public int[] equip = new int[(int)EquipState_Character.Max];

        public override int Load(string[] str, int dataindex)
        {
            dataindex = base.Load(str, dataindex);
            for(int i=0;i< equip.Length;++i)
            {
                equip[i] = int.Parse(str[dataindex++]);
            }
            return dataindex;
        }
    }

    public class DummyPet : DummyInfo
    {
        /// <summary>
        /// Also sized by EquipState_Character, so four columns; the fourth lines up with the pet's
        /// enchant level column in the CSV.
        /// </summary>
        public int[] equip = new int[(int)EquipState_Character.Max];

        public override int Load(string[] str, int dataindex)
        {
            dataindex = base.Load(str, dataindex);
            for (int i = 0; i < equip.Length; ++i)
            {
                equip[i] = int.Parse(str[dataindex++]);
            }
            return dataindex;
        }
    }

    public class DummyData
    {
        public DummyData()
        {
            m_DummyCharacter = new DummyCharacter();
            m_DummyPet = new DummyPet[4];
        }

        public long kaoID { get; set; }
        public string nickName { get; set; }
        public DummyCharacter m_DummyCharacter;
        public DummyPet[] m_DummyPet;
        public int winningStreak { get; set; }
        public int petWinningStreak { get; set; }

        public void LoadData(string[] data)
        {
            kaoID = long.Parse(data[(int)UserInfoState.KaoID]);
            nickName = data[(int)UserInfoState.Nickname];
            // Starts at CharacterIndex, column 3: index from column 3, level from column 4 and
            // equipment from columns 5 to 8, stopping at column 9.
            m_DummyCharacter.Load(data, (int)UserInfoState.CharacterIndex);

            // 9 is Pvp_Pet0_Index, where the character reader stops. Each pet takes six columns,
            // from pet 0 in columns 9 to 14 through pet 3 in columns 27 to 32. The Pvp_Pet4
            // columns, 33 to 38, are not read because the array holds four pets.
            int index = 9;
            for (int i = 0; i < m_DummyPet.Length; ++i)
            {
                m_DummyPet[i] = new DummyPet();
                index = m_DummyPet[i].Load(data, index);
            }

            // Columns 39 and 40, so a row needs at least 41 fields or these reads throw.
            winningStreak = int.Parse(data[(int)UserInfoState.Pvp_WinningStreak]);
            petWinningStreak = int.Parse(data[(int)UserInfoState.Pet_Pvp_PvpPoint]);
        }
    }

    private enum EquipState_Character
    {
        Arms,
        Armor,
        Accessories,
        Helmet,
        Max,
    }

    public enum EquipState_Pet
    {
        Arms,
        Armor,
        Accessories,
        EnchantLevel,
        Max,
    }

    private enum UserInfoState
    {
        No,
        KaoID,
        Nickname,
        CharacterIndex,
        UserLevel,
        Equip_Arms, 
        Equip_Armor,
        Equip_Accessories,
        Equip_Helmet,
        Pvp_Pet0_Index,
        Pvp_Pet0_Level,
        Pvp_Pet0_Equip_Arms,
        Pvp_Pet0_Equip_Armor,
        Pvp_Pet0_Equip_Accessories,
        Pvp_Pet0_enchant_Level,
        Pvp_Pet1_Index,
        Pvp_Pet1_Level,
        Pvp_Pet1_Equip_Arms,
        Pvp_Pet1_Equip_Armor,
        Pvp_Pet1_Equip_Accessories,
        Pvp_Pet1_enchant_Level,
        Pvp_Pet2_Index,
        Pvp_Pet2_Level,
        Pvp_Pet2_Equip_Arms,
        Pvp_Pet2_Equip_Armor,
        Pvp_Pet2_Equip_Accessories,
        Pvp_Pet2_enchant_Level,
        Pvp_Pet3_Index,
        Pvp_Pet3_Level,
        Pvp_Pet3_Equip_Arms,
        Pvp_Pet3_Equip_Armor,
        Pvp_Pet3_Equip_Accessories,
        Pvp_Pet3_enchant_Level,
        Pvp_Pet4_Index,
        Pvp_Pet4_Level,
        Pvp_Pet4_Equip_Arms,
        Pvp_Pet4_Equip_Armor,
        Pvp_Pet4_Equip_Accessories,
        Pvp_Pet4_enchant_Level,
        Pvp_WinningStreak,
        Pet_Pvp_PvpPoint,
        Max,
    }
}
