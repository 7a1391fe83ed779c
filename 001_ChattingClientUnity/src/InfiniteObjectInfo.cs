/*
 * Unity component holding a GameObject that any code can set, but only subclasses can read.
 */
using UnityEngine;

public class InfiniteObjectInfo : MonoBehaviour
{
	protected GameObject m_messageeventObject = null;
	
	public GameObject MessageEventObject {
		// Getter is protected, so outside callers can assign but never read.
		protected get { return m_messageeventObject; }
		set { m_messageeventObject = value; }
	}
}
