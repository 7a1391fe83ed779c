/*
 * Shows a floating number or text at a world position. Each LateUpdate fades the label and
 * projects the point into a 1280 by 720 UI space centered on the origin, and destroys the object
 * once the label is invisible.
 */
using UnityEngine;

public class ImageNumber : MonoBehaviour 
{
    public UIPanel  m_myuiPanel;
    public UILabel  m_label;
	Vector3 		m_position;
	Vector3			m_offset = Vector3.zero;
	public float	m_CriticalScale = 3;

	public Vector3 OffSet
	{
		set{ m_offset = value;}
	}

	bool UpdateAlpha(UIWidget obj)
	{
		if(obj == null)
		{
			return true;
		}

		Color col = obj.color;
		// At 1.6 per second, a fully opaque label disappears in about 0.625 seconds.
		col.a -= Time.deltaTime * 1.6f;
		obj.color = col;

		if(col.a <= 0)
		{
			return true;
		}

		return false;
	}

	void LateUpdate()
	{
		bool DestroyCheck = UpdateAlpha(m_label);

		Vector3 rotatePosition = Camera.main.WorldToScreenPoint(m_position);	

		// Example: screen point (960, 540) on a 1920x1080 screen scales to (640, 360), then shifts
		// to (0, 0).
		rotatePosition.x *= 1280f / Screen.width;
		rotatePosition.y *= 720f / Screen.height;
		rotatePosition.x -= 640f;
		rotatePosition.y -= 360f;

		if(m_label != null)
		{
			m_label.transform.localPosition = rotatePosition;
		}

		if(DestroyCheck)
		{
			Destroy(gameObject);
		}
	}

	public void SetNumber(int _number, Vector3 hitpos,bool critical)
	{
		if(critical)
		{
			m_label.transform.localScale *= m_CriticalScale;
		}


		m_label.text = _number.ToString();
		// OffSet must be set before this call, since it is applied only here.
		m_position = hitpos + m_offset;
		LateUpdate();
	}

    // 텍스트 
    public void SetText(string _strText, Vector3 pos)
    {
        m_label.text = _strText;
        m_position = pos + m_offset;
        LateUpdate();
    }
}
