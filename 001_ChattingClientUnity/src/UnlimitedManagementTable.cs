/*
 * Holds single-value settings for the unlimited mode, loaded as a NonePropertyTable rather than as
 * rows. The comma-separated UNLIMITED_MAP_ROUND_RANDOM_MINMAX string is parsed once into a cached
 * list, and GetMapMaxRound draws a value between its first two entries. GetAddFailTime scales a
 * per-round time by UnlimitedManager's current round.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlRoot("UnlimitedManagementTable")]
public class UnlimitedManagementTable : NonePropertyTable<UnlimitedManagementTable>
{
    public UnlimitedManagementTable() { }

    public int UNLIMITED_LIMIT_LEVEL;
    public int UNLIMITED_START_ENERGY;
    public int UNLIMITED_START_ENERGY_GEM;
    public int UNLIMITED_ENERGY_MAX;
    public int UNLIMITED_ENERGY_CHARGY_TIME;
    public int UNLIMITED_HEROCHANGE_COOLTIME;
    public int UNLIMITED_MULTISPAWN_COUNT;
    public float UNLIMITED_HPRECOVER_PER;
    public int UNLIMITED_MAXMOB;
    public int UNLIMITED_MAXTRAP;
    public int UNLIMITED_MAXBUFFBOX;
    public float UNLIMITED_START_TIME;
    public int UNLIMITED_MAX_ROUND;
    public string UNLIMITED_MAP_ROUND_RANDOM_MINMAX;
    public int UNLIMITED_ROUNDJUMP_PRICE;
    public float UNLIMITED_ROUND_ADDFAILTIME;

    private List<int> m_MapMaxRound;
    private List<int> MapMaxRound
    {
        get
        {
            if (m_MapMaxRound == null)
            {
                m_MapMaxRound = new List<int>();

                // Parsed on first access only, so later changes to the string are not seen.
                // Entries that fail int.Parse are dropped, so "10,x,20" yields [10,20].
                string[] MapMinMax = UNLIMITED_MAP_ROUND_RANDOM_MINMAX.Split(',');
                for (int i = 0; i < MapMinMax.Length; i++)
                {
                    try
                    {
                        m_MapMaxRound.Add(int.Parse(MapMinMax[i]));
                    }
                    catch (System.FormatException)
                    {

                    }
                }
                
            }
            return m_MapMaxRound;
        }
    }

    private enum MapRoundType
    {
        Min = 0,
        Max,
    }

    /// <summary>
    /// Unity's integer Random.Range excludes the upper bound, so "10,20" gives 10 to 19. At least
    /// two values must parse, or the indexing throws.
    /// </summary>
    public int GetMapMaxRound()
    {
        return UnityEngine.Random.Range(MapMaxRound[(int)MapRoundType.Min], MapMaxRound[(int)MapRoundType.Max]);
    }

    /// <summary>
    /// E.g. 2.5 with current round 4 gives 10.
    /// </summary>
    public float GetAddFailTime()
    {
        return UNLIMITED_ROUND_ADDFAILTIME * SingletonMonoBehaviour<UnlimitedManager>.Instance.CurrentRound;
    }
}
