/*
 * Loads tutorial message steps from XML and indexes them by a numeric key for lookup.
 * SimpleMessage maps one element's attributes. The table's MessageList setter runs when the array
 * is deserialized or assigned, and it rebuilds a static dictionary from the message names.
 * GetSimpleMessage reads that dictionary, calling LoadTable first when the dictionary has not been
 * created.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

// *********************메시지 프로퍼티 */
[XmlRootAttribute("SimpleMessage")]
public class SimpleMessage : BaseProperty
{
    [XmlAttribute("Must")]
    public int Must;//어떠한 곳을 터치하여도 터치하지 않으면 진행하지 않는다.
    [XmlAttribute("Touch")]
    public int Touch;//해당 곳을 터치해야 다음으로 진행한다.
    [XmlAttribute("Always")]
    public int Always;//항상 다음으로 진행할 수 있다.

    [XmlAttribute("Next")]
    public int Next;//현재 Info가 끝난 후 바로 실행 될 Info의 ID

    [XmlAttribute("text")]
    public string text = string.Empty;

    [XmlAttribute("OpenParent")]
    public string OpenParent = string.Empty;//현재 튜토리얼UI가 띄어져있어야할 UI

    [XmlAttribute("OpenObject")]
    public string OpenObj = string.Empty;//현재 튜토리얼 UI가 바라볼 Object

    [XmlAttribute("AdjustX")]
    public float AdjustX;
    [XmlAttribute("AdjustY")]
    public float AdjustY;
    [XmlAttribute("Finger")]
    public int Finger;
    [XmlAttribute("Center")]
    public int Center;
}

// *********************튜토리얼 메시지 테이블 */
[XmlRootAttribute("Tutorial")]
public class SimpleMessageTutorialTable : Table<SimpleMessageTutorialTable, SimpleMessage>
{
    /// <summary>
    /// Shared by all instances and rebuilt by every MessageList assignment.
    /// </summary>
    static Dictionary<int, SimpleMessage> m_simplemessageList;

    [XmlArray("Tutorial"), XmlArrayItem("SimpleMessage")]
    public SimpleMessage[] MessageList
    {
        get { return DataList; }
        set
        {
            if (m_simplemessageList == null)
                m_simplemessageList = new Dictionary<int, SimpleMessage>();
            else
                m_simplemessageList.Clear();

            if (value != null)
            {
                foreach (SimpleMessage msg in value)
                {
                    // Only names with no underscore are indexed, keyed by the whole name parsed as
                    // an int. "12" maps to 12, while "12_a" splits into two parts and is skipped.
                    // A non-numeric name throws FormatException, and a repeated number makes Add
                    // throw ArgumentException.
                    string[] nameSplit = msg.Name.Split('_');
                    if (nameSplit == null || nameSplit.Length >= 2)
                        continue;

                    m_simplemessageList.Add(int.Parse(nameSplit[0]), msg);
                }
            }

            // DataList is set even when value is null, which leaves the dictionary empty.
            DataList = value;
        }
    }

    public static SimpleMessage GetSimpleMessage(int name)
    {
        if (m_simplemessageList == null)
            LoadTable();

        // An unknown key returns null instead of throwing.
        if (!m_simplemessageList.ContainsKey(name))
            return null;

        return m_simplemessageList[name];
    }
}
