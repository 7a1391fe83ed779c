/*
 * Maps an element's ID, Image, View and Text XML attributes onto four fields.
 */
using System.Xml.Serialization;

public class LoadTableKind
{
    [XmlAttribute("ID")]
    public int m_id;

	[XmlAttribute("Image")]
	public string m_image;
	
	[XmlAttribute("View")]
	public LOADING_VIEW_TYPE m_view;
	
	[XmlAttribute("Text")]
	public string m_Text;
}
