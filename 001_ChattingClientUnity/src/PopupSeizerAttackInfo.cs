using UnityEngine;
using net.fenreto.dreamc.proto;

/// <summary>
/// Modal panel that has no behaviour of its own.
/// </summary>
public class PopupSeizerAttackInfo : ModalPanel 
{

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
}
