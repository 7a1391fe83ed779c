/*
 * Floats a sprite upward from a target's position and fades it out, removing it once alpha reaches
 * zero. Setting Target starts this and may tilt the main camera.
 */
using System;
using UnityEngine;

public class CriticalSprite : MonoBehaviour
{
    public string[] CameraAniName;

    public float ImageAlphaSpeed = 2.0f;
    public float ImagePositionSpeed = 2.0f;

    private UISprite m_sprite;

    private Vector3 m_position;

    private Character m_target;

    public Character Target
    {
        set
        {
            m_target = value;
            // The position is captured once and not tracked afterwards. LateUpdate runs at once so
            // the sprite is placed on its first frame.
            m_position = value.rigidbody.transform.position;
            Init();
            LateUpdate();
        }
    }

    void Awake()
    {
        m_sprite = GetComponentInChildren<UISprite>();
    }

    void Init()
    {
        // The camera tilt is sent only when CameraAniName is not empty and the target's Criminal
        // exists and is a Hero; the name is picked at random from the array.
        if (CameraAniName.Length == 0)
            return;
        if (m_target.Criminal == null)
            return;
        if (m_target.Criminal.Hero == false)
            return;
        int ani = UnityEngine.Random.Range(0, CameraAniName.Length);
        Camera.main.SendMessage("Tilt",CameraAniName[ani],SendMessageOptions.DontRequireReceiver);
    }

    void LateUpdate()
    {
        Color tmp = m_sprite.color;

        m_position.y += Time.deltaTime * ImagePositionSpeed;

        tmp.a -= Time.deltaTime * ImageAlphaSpeed;

        m_sprite.color = tmp;

        Vector3 pos = GameUtil.WordlToScreenPoint( m_position, 0 );

        transform.localPosition = pos;

        // With alpha 1 and ImageAlphaSpeed 2 the sprite lasts half a second.
        if (tmp.a <= 0)
        {
            Destroy(gameObject);
        }
    }
}
