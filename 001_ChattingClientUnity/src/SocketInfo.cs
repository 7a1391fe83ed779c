using UnityEngine;

// One equipment socket of a character's model: the bone it hangs on, the item object in it, and
// the default item put back when equipment is recalled.
public class SocketInfo
{
	public string boneName = string.Empty;
	public Transform trBone;
	public GameObject goSocket;
	public Material defaultMaterial;
	public string defaultobjname = string.Empty;
	public GameObject defaultobj;
}
