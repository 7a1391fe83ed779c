/*
 * Speech bubble that follows a character on screen. Each frame it projects a point above the owner
 * through the chosen camera into a 1280x720 UI space centered on the origin. It destroys itself
 * once a positive lifetime has counted down to zero. The owner must be set before the first
 * Update, because UpdatePosition reads m_owner without a check.
 */
using UnityEngine;

public class dialogOnHead : MonoBehaviour
{
    private float lifeTime;             // 이 시간이 지나면 파괴됨

    public Character m_owner;         // 소유주
    public Vector3 m_offset = Vector3.zero;         // 위치 보정치
    public UILabel m_label;
    public UISprite m_sprite;

    private Camera mainCamera;

    public float LiftTime {
        set { lifeTime = value; }
    }

    /// <summary>
    /// 생성시 구성
    /// </summary>
    private void Awake()
    {
        transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y * HUDScale.aspectRatio, transform.localScale.z);

        // Prefers a camera named sceneCamera and falls back to Camera.main when no camera has that
        // name.
        mainCamera = Camera.main;
        foreach (Camera cam in Camera.allCameras)
        {
            if (cam.name == "sceneCamera")
            {
                mainCamera = cam;
                break;
            }
        }
    }

    void Update()
    {        
        // Only a positive lifetime counts down. Zero or a negative value, float.MinValue included,
        // never expires but is still repositioned here.
        if (lifeTime > 0 && lifeTime != float.MinValue)
        {
            lifeTime -= Time.deltaTime;
            if (lifeTime <= 0)
            {
                GameObject.Destroy(this.gameObject);
                return;
            }
        }
        UpdatePosition();
    }

    void LateUpdate()
    {
        // Repositions again only for a running lifetime or the float.MinValue marker, so a bubble
        // left at zero moves only in Update.
        if( lifeTime > 0 || lifeTime == float.MinValue ) {
            UpdatePosition();
        }
    }

    /// <summary>
    /// 말풍선의 위치 갱신
    /// </summary>
    private void UpdatePosition()
    {
        Vector3 dialogPosition = m_owner.transform.position + m_offset;
        dialogPosition.y += GameUtil.GetCharacterHeightMinMax(m_owner, false);
        Vector3 dialogScreenPosition = mainCamera.WorldToScreenPoint(dialogPosition);

        // Example: on a 1920x1080 screen, pixel (960,540) scales to (640,360) and then shifts to
        // (0,0), the center of the 1280x720 layout.
        dialogScreenPosition.x = dialogScreenPosition.x * (1280f / Screen.width);
        dialogScreenPosition.y = dialogScreenPosition.y * (720f / Screen.height);

        dialogScreenPosition.x = dialogScreenPosition.x - 640;
        dialogScreenPosition.y = dialogScreenPosition.y - 360;

        transform.localPosition = dialogScreenPosition;
    }

    /// <summary>
    /// 캐릭터 지정
    /// </summary>
    public Character Owner
    {
        set 
        {
            this.m_owner = value;
            // Places the bubble at once instead of waiting for the next Update.
            UpdatePosition();
        }
    }

    /// <summary>
    /// 대사 지정
    /// </summary>
    public string Text
    {
        set
        {
            m_label.text = value;
        }
    }
}
