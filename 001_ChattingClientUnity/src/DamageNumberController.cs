/*
 * Shows a damage number, text or sprite at a fixed world point, converted into centred 1280 by 720
 * UI coordinates. The Set methods store the point plus the offset and place the object at once.
 * LateUpdate keeps placing it while its animation plays and destroys it when the animation stops,
 * so the animation sets its lifetime.
 */
using UnityEngine;

public class DamageNumberController : MonoBehaviour
{
	public UIPanel m_myuiPanel;
	private Animation m_myAnimation;
	private AnimationController m_animationContorller;
	public UILabel m_label;
	private UnityEngine.Vector3 m_position;
    private const string CRITICAL_ANIM_FULL = "Resources/UI/Animation/hitnumber_cri_a";
    private const string CRITICAL_ANIM = "hitnumber_cri_a";
	public UISprite m_damageSprite;
	
	private UnityEngine.Vector3 m_offset = UnityEngine.Vector3.zero;

    public float m_CriticalScale = 3.0f;

	/// <summary>
	/// The offset is added only when a Set method runs, so it must be set before that call.
	/// </summary>
	public UnityEngine.Vector3 OffSet
	{
		set
		{
			m_offset = value;
		}
	}
	
	void Awake () {
		m_myAnimation = GetComponentInChildren<Animation>();
        m_animationContorller = GetComponentInChildren<AnimationController>();
	}

    void UpdatePosition()
    {
        Vector3 tmp = Camera.main.WorldToScreenPoint(m_position);
        tmp.x *= (1280f / (float)Screen.width);
        tmp.y *= (720f / (float)Screen.height);
        tmp.x -= 640;
        tmp.y -= 360;
        gameObject.transform.localPosition = tmp;
    }

	public void SetNumber( int _number , UnityEngine.Vector3 hitpos , bool critical)
	{
        if (critical)
        {
            // The critical clip is loaded from resources and added to the controller only on first
            // use; later calls find it by name.
            AnimationClip ani = m_animationContorller.GetClip(CRITICAL_ANIM);
            if( ani == null )
            {
                ani = ResourceManager.Instance.RetrieveObject<AnimationClip>(CRITICAL_ANIM_FULL);
                m_animationContorller.AddClip(CRITICAL_ANIM,ani);
            }

            m_animationContorller.Play(ani);
        }

		m_label.text = _number.ToString();
		
		m_position = hitpos +m_offset;
		UpdatePosition();
	}
	public void SetText( string _strText , UnityEngine.Vector3 pos )
	{
		m_label.text = _strText;
		
		m_position = pos + m_offset;
		UpdatePosition();
	}
	
	/// <summary>
	/// Sets the label, then shows the sprite through the two-argument overload.
	/// </summary>
	public void SetDamageSprite( string name , int value ,UnityEngine.Vector3 pos)
	{
		m_label.text = value.ToString();
		SetDamageSprite( name , pos);
	}
	
	public void SetDamageSprite( string name ,UnityEngine.Vector3 pos)
	{
		m_damageSprite.spriteName = name;
		
		m_position = pos + m_offset;
		UpdatePosition();
	}
	
	void LateUpdate () {
		//if it damge number is end, damage number remove
		if( m_myAnimation.isPlaying )
            UpdatePosition();
		else
			Destroy( gameObject );
	}
}
