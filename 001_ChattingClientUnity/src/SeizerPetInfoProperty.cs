using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class SeizerMedalProperty : PropertyInterface
{
    [XmlAttribute("View")]
    public int		View;
    [XmlAttribute("Group")]
    public int		Group;
    [XmlAttribute("Mark")]
    public string	Mark;   
    [XmlAttribute("Grade")]
    public int		Grade; 
    [XmlAttribute("UpGrade_Rank_Check")]
    public int      UpGradeRankCheck;

    [XmlAttribute("IconName")]
    public string	IconName;  // 계급 아이콘 이름.

    [XmlAttribute("UpGrade_Trophy")]
    public int		UpGradeTrophy;     
    [XmlAttribute("UpGrade_Rank")]
    public int		UpGradeRank;   
    [XmlAttribute("DownGrade_Trophy")]
    public int		DownGradeTrophy; 

    [XmlAttribute("Limit_Upgrade")]
    public int 	    LimitUpgrade;		
    [XmlAttribute("Limit_Own")]
    public int		LimitOwn;			
    [XmlAttribute("Bonus_Gold")]
    public int		BonusGold;			
    [XmlAttribute("Bonus_Mithril")]
    public int		BonusMithril;
    [XmlAttribute("Plunder_Limit")]
    public int      PlunderLimit;
    [XmlAttribute("Plunder_Mithrilper")]
    public int      PlunderMithrilper;
    [XmlAttribute("Plunder_MatchGold")]
    public int      PlunderMatchGold;
}

[XmlRoot("SeizerMenuTable")]
public class SeizerMenuTable
{
    static Dictionary<SEIZER_MENU, SeizerMenuProperty> m_menuList = null;
    public static Dictionary<SEIZER_MENU, SeizerMenuProperty> MenuList
    {
        get
        {
            if (m_menuList == null)
                DataTable.LoadTableFromPC("SeizerMenuTable");

            return m_menuList;
        }
    }

    static SeizerMenuProperty[] m_List;

    [XmlArray("Menus")]
    [XmlArrayItem("Menu")]
    public SeizerMenuProperty[] DataList
    {
        get { return m_List; }
        set
        {
            m_List = value;

            if (m_menuList == null)
                m_menuList = new Dictionary<SEIZER_MENU, SeizerMenuProperty>();
            else
                m_menuList.Clear();

            foreach (SeizerMenuProperty data in value)
            {
                m_menuList.Add(data.SeizerMenu, data);
            }
        }
    }
}

public class SeizerMenuProperty
{
    [XmlAttribute("MENU")]
    public SEIZER_MENU	SeizerMenu;	
    [XmlAttribute("Group")]
    public int			Group;		
    [XmlAttribute("Each")]
    public int			Each;      
    [XmlAttribute("Sort")]
    public int Sort;
}
