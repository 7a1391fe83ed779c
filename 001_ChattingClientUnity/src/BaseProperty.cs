/*
 * Gives derived table rows an ID and Name read from same-named XML attributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

// Base Property
[System.Serializable]
public class BaseProperty : PropertyInterface
{
    [XmlAttribute("ID")]
    public int ID;

    [XmlAttribute("Name")]
    public string Name = string.Empty;
}
