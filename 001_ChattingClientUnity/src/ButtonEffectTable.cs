/*
 * Maps button effect rows, each naming a prefab. BUTTONTYPE numbers four skill buttons, HP, MP,
 * auto, auto skill and reservation skill from 0 to 8.
 */
using UnityEngine;
using System.Xml.Serialization;

public class ButtonEffectProperty : BaseProperty
{
    [XmlAttribute("Prefab")]
    public string Prefab;
}

[XmlRoot("ButtonEffectTable")]
public class ButtonEffectTable : Table<ButtonEffectTable, ButtonEffectProperty>
{
    [XmlArray("Buttons"), XmlArrayItem("Button")]
    public ButtonEffectProperty[] m_ButtonEffect
    {
        get { return DataList; }
        set { DataList = value; }
    }

	public enum BUTTONTYPE
	{
		SKILL1 = 0,
		SKILL2 = 1,
		SKILL3 = 2,
		SKILL4 = 3,
		HP     = 4,
		MP     = 5,
        AUTO = 6,
        AUTO_SKILL = 7,
        RESERVATION_SKILL = 8,
	}
};
