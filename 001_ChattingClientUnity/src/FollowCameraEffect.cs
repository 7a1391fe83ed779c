/*
 * Runs a one-shot camera shot that moves the main camera beside a character, turns it toward the
 * character and sets the field of view to frame it, then hands control back. Init saves camera and
 * input state and computes the destination and target rotation. LateUpdate then lerps position and
 * rotation over 1.5 seconds. When both finish, WaitForDestroy waits for the boss title effect and
 * the cLinkManager FocusOut flag, calls the end callback, restores far plane, FOV and input mode,
 * and destroys the component. OnDestroy then puts the camera back where it started. FollowDir must
 * be set before Init, because Init reads it.
 */
using UnityEngine;
using System.Collections;

public class FollowCameraEffect : MonoBehaviour 
{
    public delegate void FollowDoneDelegate();
    public enum FollowDirection
    {
        Front = 0,
        Back = 1,
        Left = 2,
        Right = 3,
    }
    FollowDirection m_followDir = FollowDirection.Front;
    FollowDoneDelegate m_followdoneFunc = null;

    public FollowDirection FollowDir{ set{ m_followDir = value;} }

    bool m_updatePosition = true;
	bool m_updateRotation = true;

    Transform m_targetTrans = null;
    Vector3 m_targetoffsetVec = Vector3.zero;

    Transform m_movecameraTrans = null;

    Vector3 m_startPos = Vector3.zero;
    Vector3 m_destPos = Vector3.zero;

    float m_moveTotalTime = 1.5f;					// 총 움직일 시간.
    float m_moveTime = 0f;							// 현재 움직이는 시간. 
    float m_moveSpeed = 1f;						    // 이동 속도.

    /// <summary>
    /// Init saves the far clip plane here and widens it to 200 for the shot; WaitForDestroy
    /// restores it.
    /// </summary>
    float m_cameraoldFar = 0;
    float m_distancePower = 10f;
    Quaternion  m_targetRotation = new Quaternion();
    Quaternion m_startRotation = new Quaternion();
    float m_rotationTime = 0;
    Vector3 m_oldPosition = Vector3.one;
    Quaternion m_oldRotation = new Quaternion();

    /// <summary>
    /// The boss title effect under the main UI. It is created only for the Boss team type and is
    /// null otherwise.
    /// </summary>
    GameObject m_bosseffectObj = null;

    const string EFFECT_NAME = "Resources/Effects/FX_Boss_Emerge_01";
    SEIZER_TEAM_TYPE m_seizerType = SEIZER_TEAM_TYPE.NONE;
    float m_oldFov = 0f;
    float m_targetFov = 0;

    // 카메라 위치 조절

     Vector3 cameraeffectpos = new Vector3(0f,0.6f,0f);



    void Awake()
    {
        m_movecameraTrans = Camera.main.transform;
    }

    /// <summary>
    /// Maps the follow side to the character's own axes; world forward is the fallback for an
    /// unmatched value.
    /// </summary>
    Vector3 GetDirection(Transform trans,FollowDirection direction)
    {
        Vector3 dir = Vector3.forward;

        if (direction == FollowDirection.Front)
        {
            dir = trans.forward;
        }
        else if (direction == FollowDirection.Back)
        {
              dir = -trans.forward;
        }
        else if (direction == FollowDirection.Right)
        {
               dir = trans.right;
        }
        else if (direction == FollowDirection.Left)
        {
            dir = -trans.right;

        }

        return dir;
    }


    /// <summary>
    /// Writes the table name for the character ID into the effect's first child label. A null
    /// effect (non-boss), a missing table row or a missing label leaves it unchanged.
    /// </summary>
    void SetBossName(GameObject obj, int index)
    {
        if (obj == null)
        {
            return;
        }
        CharacterProperty property = Table<CharacterTable,CharacterProperty>.GetProperty(index);
        if (property == null)
        {
            return;
        }
        UILabel label = obj.GetComponentInChildren<UILabel>();
        if (label == null)
        {
            return;
        }

        label.text = property.Name;

    }

    /// <summary>
    /// 카메라 이펙트 초기화 
    /// </summary>
    public void Init(Character chr,SEIZER_TEAM_TYPE type,FollowDoneDelegate startfunc,FollowDoneDelegate endfunc)
    {
        // Locks the back menu, protects the character and switches input to follow mode.
        // WaitForDestroy releases the menu and input mode, and OnDestroy re-enables the main UI
        // camera.
        IngamePlay.Instance.CanGoBackMenu = false;

        chr.ProtectedCharacter = true;
        MouseInput.Instance.ResetMouseInput();

        CameraManager.Instance.ResetState();
        MouseInput.Instance.CameraEffectType = MouseInput.CAMERA_EFFECT_TYPE.FOLLOW;
        WindowManager.Instance.MainUICamera.enabled = false;


        m_seizerType = type;
        // 보스일 때 이펙트 설정 
        m_bosseffectObj = CreateEffect();
        SetBossName(m_bosseffectObj, chr.Property.ID);

        // 원래 카메라 파 값 기억해두기 
        m_cameraoldFar = Camera.main.farClipPlane;
        Camera.main.farClipPlane = 200f;

        // startfunc runs synchronously, before any camera or character position is read below.
        if (startfunc != null)
        {
            startfunc();
            startfunc = null;
        }

        Vector3 minvec = FindTargetPosition(chr);

        Transform trans = chr.MyTransform;
        m_targetTrans = trans;
        m_followdoneFunc = endfunc;

        // Offset example: Front, with the character facing world +Z, gives (0,0,1). Adding
        // cameraeffectpos (0,0.6,0) gives (0,0.6,1). Normalized, that is about (0,0.51,0.86), and
        // times 10 it is about (0,5.1,8.6) from the character.
        Vector3 dirvec = GetDirection(trans, m_followDir);
        dirvec.x += cameraeffectpos.x;
        dirvec.y += cameraeffectpos.y;
        dirvec.z += cameraeffectpos.z;
        dirvec.Normalize();

        m_targetoffsetVec = dirvec * m_distancePower;


        m_startPos = m_movecameraTrans.position;

        Vector3 destpos = chr.MyTransform.position;
        // The destination height starts from the lowest renderer point, not the transform. The
        // skinned mesh step below then adds the gap from mesh bottom to origin, less 0.5.
        destpos.y = minvec.y;
        m_destPos = destpos + m_targetoffsetVec;

        if (chr.SkinMeshRenderer != null)
        {
            m_destPos.y += chr.SkinMeshRenderer.bounds.min.y  - chr.transform.position.y - 0.5f;
        }
        // Stopping by name first keeps only one CheckFov running if Init is called again. CheckFov
        // reads m_destPos, so it must start after that is set.
        StopCoroutine("CheckFov");
        StartCoroutine("CheckFov", chr);
        
        SetRotation(GameUtil.GetCharacterHeightMinMax(chr, false));

        m_updatePosition = true;
        m_updateRotation = true;
        

        // 원래 포지션 기억 
        m_oldPosition = m_movecameraTrans.position;
        m_oldRotation = m_movecameraTrans.rotation;

        
        // t advances at 1/1.5 per second, so the position and rotation lerps both finish after 1.5
        // seconds.
        m_moveSpeed = 1 / m_moveTotalTime;
        m_moveTime = 0;
    }

    /// <summary>
    /// Returns the bounds minimum of the lowest renderer. Skinned meshes whose names contain Wing
    /// are skipped, and if all are skipped the first skinned mesh is used. With no skinned meshes,
    /// plain MeshRenderers are scanned; with none of those, y stays float.MaxValue.
    /// </summary>
    Vector3 FindTargetPosition(Character chr)
    {
        Vector3 minvec = Vector3.zero;
        minvec.y = float.MaxValue;

        SkinnedMeshRenderer[] renderer = chr.SkinMeshRendererList;
        if (renderer == null || renderer.Length == 0)
        {
            MeshRenderer[] renderers = chr.GetComponentsInChildren<MeshRenderer>();

            for (int i = 0; i < renderers.Length; i++)
            {
                if (minvec.y > renderers[i].bounds.min.y)
                {
                    minvec = renderers[i].bounds.min;
                }
            }

            return minvec;
        }

        for (int i = 0; i < renderer.Length; i++)
        {
            if (renderer[i].name.Contains("Wing"))
            {
                continue;
            }

            if (minvec.y > renderer[i].bounds.min.y)
            {
                minvec = renderer[i].bounds.min;
            }
        }

        if (minvec.y == float.MaxValue)
        {
            minvec = renderer[0].bounds.min;
        }

        return minvec;
    }

    /// <summary>
    /// Waits one frame, then sets the vertical FOV from the rays to m_destPos from the mesh bottom,
    /// center and top. The FOV is twice the larger of the bottom and top angles from the center
    /// ray, with at least 25 per side. Example: angles of 18 and 30 give 60, and angles under 25
    /// give 50. m_oldFov is recorded even without a skinned mesh, so the later restore then leaves
    /// the FOV as it was.
    /// </summary>
    IEnumerator CheckFov(Character chr)
    {
        yield return null;

        m_oldFov = Camera.main.fieldOfView;
        if (chr.SkinMeshRenderer == null)
        {
            yield break;
        }

        Vector3 lowdir = GetDir(chr, chr.SkinMeshRenderer.bounds.min.y, m_destPos);
        lowdir.Normalize();
        Vector3 cendir = GetDir(chr, chr.SkinMeshRenderer.bounds.center.y, m_destPos);
        cendir.Normalize();
        Vector3 highdir = GetDir(chr, chr.SkinMeshRenderer.bounds.max.y, m_destPos);
        highdir.Normalize();

        float low_angle = Vector3.Angle(cendir, lowdir);
        float high_angle = Vector3.Angle(cendir, highdir);

        float angle = high_angle > low_angle ? high_angle : low_angle;
        if (angle < 25f)
        {
            angle = 25f;
        }
        m_oldFov = Camera.main.fieldOfView;
        Camera.main.fieldOfView = angle * 2;

        yield break;
    }


    /// <summary>
    /// Returns the vector to target from a point on the character's vertical axis at the given
    /// height.
    /// </summary>
    Vector3 GetDir(Character chr,float height,Vector3 target)
    {
        Vector3 pos = chr.MyTransform.position;
        pos.y = height;
        return target - pos;
    }

	void LateUpdate()
	{
        // Once both lerps finish the flags stay false, so this early return keeps WaitForDestroy
        // from restarting every frame.
        if (!m_updatePosition && !m_updateRotation)
        {
            return;
        }
		UpdatePosition ();
		UpdateRotation ();
        if (!m_updatePosition && !m_updateRotation)
        {
            StopCoroutine("WaitForDestroy");
            StartCoroutine("WaitForDestroy");
        }
	}

    /// <summary>
    /// Runs after Destroy(this) in WaitForDestroy. It restores the camera pose and the UI camera,
    /// while far plane and FOV are restored in WaitForDestroy.
    /// </summary>
    void OnDestroy()
    {
        WindowManager.Instance.MainUICamera.enabled = true;

        m_movecameraTrans.position = m_oldPosition;
        m_movecameraTrans.rotation = m_oldRotation;

        if (m_bosseffectObj != null)
        {
            Destroy(m_bosseffectObj);
            m_bosseffectObj = null;
        }

    }

    /// <summary>
    /// Instantiates the boss title prefab under the main UI, on the UI layer at unit scale, so it
    /// is drawn with the UI. It returns null for every other team type.
    /// </summary>
    GameObject CreateEffect()
    {
        if (m_seizerType != SEIZER_TEAM_TYPE.Boss)
        {
            return null;
        }
        GameObject effectObj = ResourceManager.Instance.RetrieveObject<GameObject>(EFFECT_NAME);

        effectObj = Instantiate(effectObj) as GameObject;

        GameUtil.SetGameObjectLayer(effectObj, IngamePlay.Instance.m_MainUI.layer);
        effectObj.transform.parent = IngamePlay.Instance.m_MainUI.transform;
        effectObj.transform.localScale = Vector3.one;

        GameUtil.SetHudScaleObject(effectObj);

        return effectObj;
    }

    IEnumerator WaitForDestroy()
    {

        // After a 1-second delay, the effect animation is polled every 0.1 seconds. With no effect
        // or no Animation, the loop is skipped.
        yield return new WaitForSeconds(1f);

        Animation anim = null;
        if (m_bosseffectObj != null)
        {
            anim = m_bosseffectObj.GetComponentInChildren<Animation>();
        }

        while (anim != null)
        {
            if (anim.isPlaying)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {                
                if (m_bosseffectObj != null)
                {
                    Destroy(m_bosseffectObj);
                    m_bosseffectObj = null;
                }

                break;
            }
        }

        // Holds the hand-back for as long as cLinkManager reports FocusOut.
        while (cLinkManager.Instance.FocusOut)
        {
            yield return new WaitForSeconds(0.1f);
        }

        // The end callback is cleared after its single call.
        if (m_followdoneFunc != null)
        {
            m_followdoneFunc();
            m_followdoneFunc = null;
        }

        Camera.main.farClipPlane = m_cameraoldFar;
        Camera.main.fieldOfView = m_oldFov;
        MouseInput.Instance.CameraEffectType = MouseInput.CAMERA_EFFECT_TYPE.Normal;

        IngamePlay.Instance.CanGoBackMenu = true;
        // Removing the component triggers OnDestroy, which puts the camera back.
        Destroy(this);
        yield break;
    }

	void UpdatePosition()
	{
        if (m_targetTrans == null)
        {
            return;
        }

        if (!m_updatePosition)
        {
            return;
        }

		// Vector3.Lerp clamps t to 1, so an overshoot on the last frame lands exactly on
		// m_destPos.
		m_moveTime += Time.deltaTime * m_moveSpeed;
        m_movecameraTrans.position = Vector3.Lerp(m_startPos, m_destPos, m_moveTime);

		if(m_moveTime < 1f)
		{
			return;
		}

		m_updatePosition = false;
	}


	void UpdateRotation()
	{
        // Shares m_moveSpeed with UpdatePosition, so when both start together they reach t = 1 on
        // the same frame.
        if (!m_updateRotation)
        {
            return;
        }
		m_rotationTime += Time.deltaTime * m_moveSpeed;

        m_movecameraTrans.rotation = Quaternion.Lerp(m_startRotation, m_targetRotation, m_rotationTime);

		if(m_rotationTime < 1f)
		{
			return;
		}
		
		m_updateRotation = false;
	}

	/// <summary>
	/// The target rotation looks from the character position plus the offset toward a point height
	/// above the character's origin. This camera point does not include the lowest-bounds and mesh
	/// adjustments made to m_destPos.
	/// </summary>
	void SetRotation(float height)
	{
		m_rotationTime = 0f;

        Vector3 camerapos = m_targetTrans.position + m_targetoffsetVec;
        

        Vector3 lookat = m_targetTrans.position;
        lookat.y += height;

        m_startRotation = m_movecameraTrans.rotation;

        Vector3 miusVec = lookat - camerapos;
        miusVec.Normalize();
        m_targetRotation = Quaternion.LookRotation(miusVec,Vector3.up);
	}
}
