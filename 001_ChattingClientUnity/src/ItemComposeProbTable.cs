/*
 * Binds the base table's rows to the ItemComposeProbs XML array and finds the row matching both a
 * star and a type.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[XmlRootAttribute("ItemComposeProbTable")]
public class ItemComposeProbTable : Table<ItemComposeProbTable, ItemComposeProbProperty>
{
    [XmlArray("ItemComposeProbs")]
    [XmlArrayItem("ItemComposeProb")]
    public ItemComposeProbProperty[] ItemComposeProbList
    {
        get { return DataList; }
        set { DataList = value; }
    }

    /// <summary>
    /// Both fields must match, and the first match in TableList wins.
    /// </summary>
    public static ItemComposeProbProperty GetProperty(int MainItemStar, int Equip)
    {
        return TableList.Find(rx => 
            rx.Star == MainItemStar 
            && rx.Type == Equip
            );
    }
}
