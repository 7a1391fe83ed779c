/*
 * Holds one quest event mode's settings as public fields and maps its integer codes to enums,
 * localized text and top bar UI. UseEnergy selects one of five currencies. GetUseEnergyString,
 * GetTopinfoTransform and UINumberAddEvent each switch on that same value to pick a message key or
 * the matching TopinfoPanel label. SetType and SetSnow are flags that count as set only when they
 * equal 1. GetEventMapString looks up the map name through QuestID in the quest table.
 */
using UnityEngine;
using System.Xml.Serialization;

[XmlRootAttribute("QuestEventModeTable")]
public class QuestEventModeTable : NonePropertyTable<QuestEventModeTable>
{
    public int QuestID;
    public string EventIconSprite;
    public string NoneEventSpriteName;
    public int OpenLevel;
    public int CloseLevel;
    public int UseEnergy;
    public int EnergyCost;
    public int SetType;
    public int SetSnow;

    public string EventTitle;
    public int EventDifficulty;
    public string EventExplantion;

    public int GetCost()
    {
        return EnergyCost;
    }

    public USEENERGY GetUseEnergy()
    {
        // Enum.ToObject does not check the value, so an undefined UseEnergy still yields a
        // USEENERGY value that no case below matches.
        USEENERGY type = (USEENERGY)System.Enum.ToObject(typeof(USEENERGY), UseEnergy);
        return type;
    }

    public SETEVENTTYPE GetEventType()
    {
        SETEVENTTYPE type = (SETEVENTTYPE)System.Enum.ToObject(typeof(SETEVENTTYPE), SetType);
        return type;
    }

    public string GetUseEnergyString()
    {
        // Stays empty for any UseEnergy code outside the five cases; each case reads the text of
        // one InGameMessageTable entry.
        string ret = string.Empty;

        switch ((USEENERGY)UseEnergy)
        {
            case USEENERGY.Activity:
                ret = Table<InGameMessageTable, GameMessage>.GetProperty("F_ACTIVITY").text;
                break;
            case USEENERGY.Energy:
                ret = Table<InGameMessageTable, GameMessage>.GetProperty("F_ENERGY").text;
                break;
            case USEENERGY.Trophy:
                ret = Table<InGameMessageTable, GameMessage>.GetProperty("F_TROPHY").text;
                break;
            case USEENERGY.Gold:
                ret = Table<InGameMessageTable, GameMessage>.GetProperty("F_GOLD").text;
                break;
            case USEENERGY.Gem:
                ret = Table<InGameMessageTable, GameMessage>.GetProperty("F_GEM").text;
                break;
        }// switch

        return ret;
    }//GetUseEnergyString()

    public bool CheckSingle()
    {
        // Only the exact value 1 counts as single; 0, 2 or any other number returns false.
        if (SetType == 1)
        {
            return true;
        }// if

        return false;
    }

    public Transform GetTopinfoTransform()
    {
        // Remains null for an unmatched UseEnergy, so callers get null rather than a label; the
        // array fields use only their first label.
        Transform info = null;

        switch ((USEENERGY)UseEnergy)
        {
            case USEENERGY.Activity:
                info = TopinfoPanel.Instance.m_ActivateLabel[0].transform;
                break;
            case USEENERGY.Energy:
                info = TopinfoPanel.Instance.m_EnergyLabel[0].transform;
                break;
            case USEENERGY.Trophy:
                info = TopinfoPanel.Instance.m_HeartLabel[0].transform;
                break;
            case USEENERGY.Gold:
                info = TopinfoPanel.Instance.m_GameMoneyLabel.transform;
                break;
            case USEENERGY.Gem:
                info = TopinfoPanel.Instance.m_GameGemLabel.transform;
                break;
        }

        return info;
    }

    public void UINumberAddEvent()
    {
        // Registers the same label that GetTopinfoTransform would return; an unmatched code
        // registers nothing.
        switch ((USEENERGY)UseEnergy)
        {
            case USEENERGY.Activity:
                ImageUINumber.AddEventObject(TopinfoPanel.Instance.m_ActivateLabel[0].transform);
                break;
            case USEENERGY.Energy:
                ImageUINumber.AddEventObject(TopinfoPanel.Instance.m_EnergyLabel[0].transform);
                break;
            case USEENERGY.Trophy:
                ImageUINumber.AddEventObject(TopinfoPanel.Instance.m_HeartLabel[0].transform);
                break;
            case USEENERGY.Gold:
                ImageUINumber.AddEventObject(TopinfoPanel.Instance.m_GameMoneyLabel.transform);
                break;
            case USEENERGY.Gem:
                ImageUINumber.AddEventObject(TopinfoPanel.Instance.m_GameGemLabel.transform);
                break;
        }
    }

    public bool CheckSnow()
    {
        if (SetSnow == 1)
        {
            return true;
        }

        return false;
    }

    public string GetEventMapString()
    {
        // Assumes QuestID exists in QuestTable; the result is that entry's Mapname1.
        string str = Table<QuestTable, QuestProperty>.GetProperty(QuestID).Mapname1;

        return str;
    }
}//public class QuestEventModeTable
