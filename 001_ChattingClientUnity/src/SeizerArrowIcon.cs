/*
 * Turns an arrow icon to face the direction held in m_buttonDir, and passes that direction to
 * m_clickFunc when OnClickArrow is invoked. Update watches for m_buttonDir being assigned directly
 * rather than through ButtonDir, and then reapplies the rotation through the setter.
 */
using UnityEngine;

public class SeizerArrowIcon : MonoBehaviour 
{
	public delegate void ClickArrowDelegate(BUTTON_DIR dir);

	BUTTON_DIR m_oldbuttonDir;
	public BUTTON_DIR m_buttonDir;

	private Transform m_myTrans;

	public ClickArrowDelegate m_clickFunc;

	public BUTTON_DIR ButtonDir
	{
		get{ return m_buttonDir; }
		set 
		{
			// The setter writes through m_myTrans, so Awake must have cached the transform before
			// the setter is used.
			Vector3 angle	= Vector3.zero;
			m_buttonDir	= value;
			// RIGHT keeps zero rotation, LEFT flips 180 degrees around Y, UP turns +90 and DOWN
			// turns -90 around Z.
			switch(m_buttonDir)
			{
			case BUTTON_DIR.LEFT:
				angle.y	= 180.0f;
				break;
			case BUTTON_DIR.RIGHT:
				break;
			case BUTTON_DIR.UP:
				angle.z	= 90.0f;
				break;
			case BUTTON_DIR.DOWN:
				angle.z	= -90.0f;
				break;
			}
			Quaternion rot	= Quaternion.Euler(angle);
			m_myTrans.localRotation			= rot;
		}
	}

	void Awake()
	{
		m_myTrans			= transform;
	}

	void OnClickArrow()
	{
		if(null == m_clickFunc)
			return;

		m_clickFunc(m_buttonDir);
	}

	// Update is called once per frame
	void Update () 
	{
		if(m_oldbuttonDir == m_buttonDir)
			return;

		// The old value is stored first, so the setter call below runs only once for each change.
		m_oldbuttonDir	= m_buttonDir;
		ButtonDir				= m_oldbuttonDir;
	}
}
