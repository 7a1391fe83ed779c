/*
 * Holds inspector-set sprites, labels, colours and a position tween for a received-item display.
 * gameObjectDestroy removes the tween component, if one is assigned, and then the whole
 * GameObject.
 */
using UnityEngine;

public class RecvItem : MonoBehaviour 
{
	public float m_Distance;
	public TweenPosition twPosition;
	public Color m_From  = Color.white;
	public Color m_To = Color.white;
	public float m_duration = 1f;

    public UISprite m_SpriteActivity1;
    public UISprite m_SpriteActivity2;
    public UILabel m_LabelActivity1;
    public UILabel m_LabelActivity2;
	public UISprite m_SpriteGift;
	public UILabel m_LabelGift;

	void Awake () 
	{	
	}

    public void UISetting(ActivityGiftInfo GiftInfo)
    {
    }

	private void gameObjectDestroy()
	{
		if(twPosition != null )
			Destroy(twPosition);

		Destroy(gameObject);  
	}

}
