/*
 * On Awake, writes the revive gem count into the first UILabel found on this object or its
 * children.
 */
using UnityEngine;

public class UIIconGem : MonoBehaviour 
{
	// Use this for initialization
	void Awake () 
	{
		UILabel label = GetComponentInChildren<UILabel>();
		if( label != null )
		{
			label.text = string.Format( "{0}" , IngamePlay.Revive_Member_Gem );
		}
	}
}
