using UnityEngine;

/// <summary>
/// The nickname dialog: the opener reads the typed name from inputNickNameLabel and takes the OK
/// button's message.
/// </summary>
public class UIModalNickName : MonoBehaviour
{
	public UILabel inputNickNameLabel;
}
