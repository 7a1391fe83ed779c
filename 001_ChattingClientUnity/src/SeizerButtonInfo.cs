using UnityEngine;

/// <summary>
/// One tower menu button of the seizer map. SeizerMainSequence sets which menu it stands for and
/// reads it back when the button is clicked (OnClickMenu1..5).
/// </summary>
public class SeizerButtonInfo : MonoBehaviour
{
	public UISprite Sprite;

	public SEIZER_MENU ButtonState { get; set; }
	public SeizerTower ButtonSeizerTower { get; set; }
	public GameObject MyObject { get { return gameObject; } }
}
