using UnityEngine;

/// <summary>
/// Shows a skill's name on a label, picks the background sprite by buff type, and destroys its
/// GameObject about three seconds after SetLabel.
/// </summary>
public class SkillBubble : MonoBehaviour 
{

    public UILabel m_Label;
    public UISprite m_BackSprite;

    public string m_NoneBuffSpriteName;
    public string m_BuffSpriteName;


	public Vector3 m_offset=new Vector3 (168f, 0f, 0f);
	private float m_destroyTime = 3.0f;

	
	private Transform m_myTrans;
    private float m_curretndestroyTime;

    void Awake()
    {
        m_myTrans = transform;
    }

	/// <summary>
	/// SetLabel must run before the first Update, because the timer starts at 0 and a bubble that
	/// was never set is destroyed on its first frame. Buff types other than None and Buff keep the
	/// current sprite.
	/// </summary>
	public void SetLabel(SkillProperty property)
	{
		m_Label.text = property.Name;
		m_curretndestroyTime = m_destroyTime;
        m_myTrans.localPosition = m_offset;

        if (property.bufftype == BuffType.None)
            m_BackSprite.spriteName = m_NoneBuffSpriteName;
        else if (property.bufftype == BuffType.Buff)
            m_BackSprite.spriteName = m_BuffSpriteName;



    }
	
	// Update is called once per frame
	void Update () 
	{
		UpdateDestroy ();
	}
	
	private void UpdateDestroy()
	{
		if(m_curretndestroyTime < 0)
			return;
		
		m_curretndestroyTime -= Time.deltaTime;

		if (m_curretndestroyTime < 0)
		{
			Destroy(this.gameObject);
		}
    }
}
