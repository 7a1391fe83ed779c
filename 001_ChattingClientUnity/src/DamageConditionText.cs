/*
 * Shows a sprite that follows its owner character at a fixed offset for a set time, then destroys
 * itself.
 */
using UnityEngine;

public class DamageConditionText : MonoBehaviour
{
    private Vector3 m_position;
    private UnityEngine.Vector3 m_offset = UnityEngine.Vector3.zero;

    public UISprite m_damageSprite;

    private float m_liveTime;
    private Character m_owner;

    public void SetDamageSprite(Character chr, string name, UnityEngine.Vector3 offset, float livetime)
    {
        m_owner = chr;

        m_damageSprite.spriteName = name;
        m_offset = offset;
		m_liveTime = livetime;

		m_damageSprite.MakePixelPerfect();
        LateUpdate();
    }

    void LateUpdate()
    {
        m_position = m_owner.MyTransform.position + m_offset;

        Vector3 tmp = Camera.main.WorldToScreenPoint(m_position);

		// Screen coordinates are scaled to a 1280 by 720 canvas and shifted to its centre: on a
		// 1920 by 1080 screen, point (960, 540) maps to (0, 0).
		tmp.x *= (1280f/(float)Screen.width);
        tmp.y *= (720f/(float)Screen.height);
        tmp.x -= 640;
        tmp.y -= 360;

        if (m_damageSprite != null)
            m_damageSprite.transform.localPosition = tmp;

        // The lifetime given to SetDamageSprite counts down here.
        m_liveTime -= Time.deltaTime;
        if( m_liveTime <= 0 )
            Destroy( gameObject );
    }
}
