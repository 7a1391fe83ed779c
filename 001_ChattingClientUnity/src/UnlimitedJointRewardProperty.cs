/*
 * Describes one XML reward row with a Min and Max range, up to five ID/Amount pairs, and display
 * Text and Icon strings. ID and Name come from BaseProperty, and numeric attributes absent from
 * the XML stay 0.
 */
using System.Xml.Serialization;

public class UnlimitedJointRewardProperty : BaseProperty
{
    [XmlAttribute("Min")]
    public int Min;

    [XmlAttribute("Max")]
    public int Max;

    [XmlAttribute("ID1")]
    public int ID1;

    [XmlAttribute("Amount1")]
    public int Amount1;

    [XmlAttribute("ID2")]
    public int ID2;

    [XmlAttribute("Amount2")]
    public int Amount2;

    [XmlAttribute("ID3")]
    public int ID3;

    [XmlAttribute("Amount3")]
    public int Amount3;

    [XmlAttribute("ID4")]
    public int ID4;

    [XmlAttribute("Amount4")]
    public int Amount4;

    [XmlAttribute("ID5")]
    public int ID5;

    [XmlAttribute("Amount5")]
    public int Amount5;

    [XmlAttribute("Text")]
    public string Text = string.Empty;

    [XmlAttribute("Icon")]
    public string Icon = string.Empty;
}
