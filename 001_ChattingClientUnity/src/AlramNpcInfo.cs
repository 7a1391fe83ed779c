/// <summary>
/// One queued NPC alarm: IngamePlay keeps a list of these and AlramNpcPopup shows them one at a
/// time. Type is an AlramType value, TabType an AlramTabType value; Property is the table row
/// with the text (a fresh one, so callers may fill it in place).
/// </summary>
public class AlramNpcInfo
{
    public int Type;
    public int TabType;
    public int ID;
    public int Count;
    public AlramNpcProperty Property = new AlramNpcProperty();
    // The unique item type an upgrade-shortage alarm is about.
    public e_ItemType m_AddInfo;
}
