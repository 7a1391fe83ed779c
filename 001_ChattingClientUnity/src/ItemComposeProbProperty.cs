/*
 * One compose row: a star level with its price and a type number.
 */
using System;
using System.Xml.Serialization;

public class ItemComposeProbProperty : BaseProperty
{
	[XmlAttribute("Star")]	public int Star;
	[XmlAttribute("Price")]	public int Price;
	[XmlAttribute("Type")]	public int Type; //1은 계승, 2는 성장
}
