/*
 * Turns a packet's result code into a localized message. Msg reads the packet's ResultCode through
 * reflection and finds the nested result-code enum by naming convention. It picks the enum member
 * at that position and builds a "Type.Member" key. It then finds the matching row by Name and
 * formats that row's text.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using UnityEngine;


[XmlRoot("Message")]
public class PacketResultMessage : BaseProperty
{
    [XmlAttribute("text")]
    public string text;
}

[XmlRoot("PacketResultMessage")]
public class PacketResultMessageTable : Table<PacketResultMessageTable, PacketResultMessage>
{
    public PacketResultMessageTable()
        : base()
    {
    }

    [XmlArray("PacketResultMessages")]
    [XmlArrayItem("Message")]
    public PacketResultMessage[] ShopList
    {
        set
        {
            DataList = value;
        }
        get
        {
            return DataList;
        }
    }

    /// <summary>
    /// Turns a packet's ResultCode (a byte or an int) into a table message, formatted with param1 as {0}.
    /// </summary>
    public static String Msg(object obj, object param1 = null)
    {
        System.Type type = obj.GetType();
        string typename = type.Name;

        PropertyInfo pinfo = type.GetProperty("ResultCode");
        // The code is read as a byte, so it must be between 0 and 255.
        byte value = Convert.ToByte(pinfo.GetGetMethod().Invoke(obj, null));

        Assembly assembly = type.Assembly;
        Type rcType = assembly.GetType(typename + "+e_ResultCode");
        // Falls back to a "Proto_" type with a nested ResultCode enum, e.g. PKT_BuyResult becomes
        // Proto_BuyResult.
        if(rcType == null)
        {
            typename = typename.Replace("PKT_", "Proto_");
            string fulltypename = typename;
            rcType = assembly.GetType(fulltypename + "+ResultCode");
        }

        // With these changes, PKT_BuyResult gives the prefix "Buy", while the fallback name gives
        // "Proto_Buy".
        typename = typename.Replace("PKT_", string.Empty);
        typename = typename.Replace("Result", string.Empty);

        FieldInfo[] fields = rcType.GetFields(BindingFlags.Static | BindingFlags.Public);
        // Counts down through the fields, so the member is chosen by its position, not its numeric
        // value. With fields OK, NoMoney and Full, code 2 picks "Buy.Full".
        foreach (FieldInfo field in fields)
        {
            if (value == 0)
            {
                typename = typename + "." + field.Name;
                PacketResultMessage RM = TableList.Find(delegate(PacketResultMessage rhs)
                {
                    return (rhs.Name == typename);
                });
                if(RM != null)
                {
                    return String.Format(RM.text, param1);
                }
            }
            // If the matched key has no row, value wraps to 255 and no later field matches, so the
            // method returns "Error.".
            --value;
        }
        return "Error.";
    }
}
