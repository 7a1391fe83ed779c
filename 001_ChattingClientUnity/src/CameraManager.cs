/*
 * Runs a skill cut-in with the main camera, an effect camera, a UI camera and a black overlay
 * sprite. InitSkillEffect moves the targeted friendly character's skinned meshes to
 * "CharacterLayer", turns on the effect cameras, removes the effect camera's layers from the main
 * camera and zooms the field of view. LateUpdate then fades the overlay to BLACKOUT_OPACITY, holds
 * it, waits m_WaitTime and calls EndSkillEffect, which fades back and zooms to the mode's default
 * field of view. The state goes NONE, START, WAIT_TIME, END, then back to NONE, and ResetState can
 * force NONE at any point.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 카메라를 주체로 만들어진 매니저 클래스
/// </summary>
public class CameraManager : SingletonMonoBehaviour<CameraManager>
{
    public enum EFFECT_STATE
    {
        NONE = 0,
        START,
        END,
        WAIT_TIME,
    }

    public Camera m_mainCamera;  //  유저에게 보여지는 카메라
    public Camera m_effectCamera;
    public Camera m_effectuiCamera;

    public UISprite m_effectuiSprite;

    /// <summary>
    /// Seconds of real time that the overlay holds at full blackout before EndSkillEffect runs.
    /// </summary>
    private float m_WaitTime = 0.1f;
    /// <summary>
    /// The shortest time each fade phase lasts, taken from InitSkillEffect's totaltime.
    /// </summary>
    private float m_BlackOutTotalTime = 1.0f;

    private Transform m_effectcamTrans;
    private Transform m_maincamTrans;

    private float m_lastrealTime;
    private EFFECT_STATE m_effectState;

    private float m_waitstartTime;

    private float m_BlackOutCurrentTime;

    /// <summary>
    /// Both masks hold int.MinValue until Awake stores each camera's original culling mask, which
    /// InitObject(false) restores.
    /// </summary>
    int m_maincameraMask = int.MinValue;
    int m_effectcmeraMast = int.MinValue;

    private SkillControlProperty m_SkillControlProperty;
    private SkillControlProperty m_defaultskillcontrolProperty;

    private float m_SkillZoomSpeed;
    private float m_SkillOutSpeed;

    private float m_CurrentFov;

    private bool  m_IsZoomOut;

    public EFFECT_STATE EffectState {  get {   return m_effectState;   }}
    /// <summary>
    /// When no per-skill row was found, this falls back to the default row loaded in Awake.
    /// </summary>
    private SkillControlProperty ControlProperty
    {
        get
        {
            if( null == m_SkillControlProperty)
                return m_defaultskillcontrolProperty;

            return m_SkillControlProperty;
        }

    }

    void Awake()
	{
		m_maincamTrans = m_mainCamera.transform;
        m_effectcamTrans = m_effectCamera.transform;
        m_maincameraMask = m_mainCamera.cullingMask;
        m_effectcmeraMast = m_effectCamera.cullingMask;

        InitEffectCamera();

        m_defaultskillcontrolProperty = SkillEffectControlTable.List[0];
	}

    /// <summary>
    /// Hides both effect cameras, copies the main camera's lens settings and clears the effect
    /// state.
    /// </summary>
    public void InitEffectCamera()
    {
        m_effectCamera.gameObject.SetActive(false);
        m_effectuiCamera.gameObject.SetActive(false);

        SetCameraInfo(m_mainCamera, ref m_effectCamera);

        m_effectState = EFFECT_STATE.NONE;
    }

    /// <summary>
    /// Copies only the field of view and the clip planes; position and rotation are synced
    /// elsewhere.
    /// </summary>
    private void SetCameraInfo( Camera srcCam, ref Camera detCam)
    {
        detCam.fieldOfView = srcCam.fieldOfView;
        detCam.nearClipPlane = srcCam.nearClipPlane;
        detCam.farClipPlane = srcCam.farClipPlane;
    }

    public void InitObject( bool start)
    {
        m_effectCamera.gameObject.SetActive(start);
        m_effectuiCamera.gameObject.SetActive(start);

        if( start)
        {
            // For example, a main mask of 1011 and an effect mask of 0010 give 1001, so those
            // layers are drawn only by the effect camera.
            m_mainCamera.cullingMask = m_maincameraMask & ~m_effectcmeraMast;
        }
        else
        {
            m_mainCamera.cullingMask = m_maincameraMask;
        }
    }

    /// <summary>
    /// Only the current MouseInput target goes to CharacterLayer. Every other friendly character is
    /// reset to Default, which undoes a previous target.
    /// </summary>
    private void InitObjectLayer()
    {
        foreach (Character chr in WorldManager.Instance.Friendly)
        {
            int ActorLayer = 0;

            if (chr == MouseInput.Instance.Target)
                ActorLayer = LayerMask.NameToLayer("CharacterLayer");
            else
                ActorLayer = LayerMask.NameToLayer("Default");


            foreach (SkinnedMeshRenderer renderer in chr.SkinMeshRendererList)
            {
                renderer.gameObject.layer = ActorLayer;
            }
        }
    }

    // Effect Camera에 효과 연출 전 값을 셋팅할 수 있다.
    public void InitSkillEffect(float totaltime, int SkillID)
    {
        // A totaltime of 0 skips the whole effect, and EndSkillEffect also does nothing with 0.
        if (totaltime == 0)
            return;

        InitObjectLayer();                  // effect 카메라만 해당하는 actor가 나오도록한다.
        // This stores the mode's default field of view in m_CurrentFov, which the zoom back
        // returns to.
        InitModeDefaultFov();
        InitObject(true);
        SetCameraInfo(m_mainCamera, ref m_effectCamera);

        var color = m_effectuiSprite.color; // Black out sprite을 처음 비활성화
        color.a = 0f;
        m_effectuiSprite.color = color;

        m_effectState = EFFECT_STATE.START;
        m_effectcamTrans.localRotation = m_maincamTrans.localRotation;

        IngamePlay.Instance.CanGoBackMenu = false;

        m_lastrealTime = Time.realtimeSinceStartup;
        m_BlackOutTotalTime = totaltime;
        m_BlackOutCurrentTime = 0f;

        if (SkillEffectControlTable.ControlList.ContainsKey(SkillID))
        {
            m_SkillControlProperty = SkillEffectControlTable.ControlList[SkillID];
        }
        else
        {
            m_SkillControlProperty = null;
        }

        // A SKILL_START_VIEW of 0 means this skill has no zoom.
        if (ControlProperty.SKILL_START_VIEW != 0.0f)
        {
            // The speeds are in field-of-view units per second. For example, start 60, end 40 and
            // a start time of 0.5 give 40 per second in; an end time of 2 gives 10 per second out.
            // If start is below end the speed is negative, which makes the zoom widen.
            m_SkillZoomSpeed = (ControlProperty.SKILL_START_VIEW - ControlProperty.SKILL_END_VIEW) / ControlProperty.SKILL_START_VIEW_TIME;
            m_SkillOutSpeed = (ControlProperty.SKILL_START_VIEW - ControlProperty.SKILL_END_VIEW) / ControlProperty.SKILL_END_VIEW_TIME;


            // The flag picks which comparison ends each ZoomOut loop. It is true when the mode's
            // default view is at or above the end view.
            if (m_CurrentFov >= ControlProperty.SKILL_END_VIEW)
            {
                m_IsZoomOut = true;
                MouseInput.Instance.MaxZoomFov = ControlProperty.SKILL_START_VIEW;
            }
            else if (m_CurrentFov <= ControlProperty.SKILL_END_VIEW)
            {
                m_IsZoomOut = false;
                MouseInput.Instance.MaxZoomFov = ControlProperty.SKILL_END_VIEW;
            }

            m_mainCamera.fieldOfView = ControlProperty.SKILL_START_VIEW;
            m_effectCamera.fieldOfView = ControlProperty.SKILL_START_VIEW;
            m_effectuiCamera.fieldOfView = ControlProperty.SKILL_START_VIEW;

            // The coroutine is started by name so that ResetState can stop it by name.
            StartCoroutine("ZoomOut", true);
        }
    }

    // Ends the running skill effect with its own blackout time.
    public void EndSkillEffect()
    {
        EndSkillEffect(m_BlackOutTotalTime);
    }

    public void EndSkillEffect( float totaltime )
    {
        if (totaltime == 0)
            return;

        // Only a hold in WAIT_TIME can end. Calls during START, END or NONE are ignored.
        if (m_effectState != EFFECT_STATE.WAIT_TIME)
            return;

        m_effectState = EFFECT_STATE.END;

        IngamePlay.Instance.CanGoBackMenu = true;

        // The timer is reset so that the fade out is timed on its own against totaltime.
        m_BlackOutCurrentTime = 0f;

        InitObject(false);

        if (ControlProperty.SKILL_START_VIEW != 0.0f)
            StartCoroutine("ZoomOut", false);

        // A target flagged as a skill-effect character is cleared when the effect ends.
        if (null != MouseInput.Instance.Target && MouseInput.Instance.Target.CameraSkillEffectCharacter)
            MouseInput.Instance.Target = null;
    }


    /// <summary>
    /// The checks run in order: Quest, PetBattle, Unlimited, then lobby (None). Any other mode uses
    /// the pet-battle value. The result is also stored as m_CurrentFov.
    /// </summary>
    public float InitModeDefaultFov()
    {
        float fov = 0.0f;
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
        {
            fov = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_FOV_ANDROID);
        }
        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle))
        {
            fov = PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.CAMERA_FOV_ANDROID);
        }
        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Unlimited))
        {
            fov = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNLIMITED_FOV);
        }
        else if (WorldManager.Instance.BattleField == WorldManager.BattleMod.BattleMod_None)
        {
            fov = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.LOBBY_FOV);
        }
        else
        {
            fov = PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.CAMERA_FOV_ANDROID);
        }

        m_CurrentFov = fov;

        return fov;
    }

    /// <summary>
    /// With true, the view moves from the current field of view toward SKILL_END_VIEW at the zoom
    /// speed. With false, it moves back to m_CurrentFov at the out speed. Dividing deltaTime by
    /// timeScale turns it back into real seconds, so slow motion does not slow the zoom: 0.01 at
    /// scale 0.5 counts as 0.02.
    /// </summary>
    IEnumerator ZoomOut(bool IsZoom)
    {
        float Fov = m_mainCamera.fieldOfView;

        if( IsZoom )
        {
            while (true)
            {
                float speed = m_SkillZoomSpeed * (Time.deltaTime / Time.timeScale);
                Fov -= speed;

                // The loop breaks before the overshooting value is applied, and the exact end
                // value is then set after the loop.
                if( m_IsZoomOut && Fov <= ControlProperty.SKILL_END_VIEW )
                {
                    break;
                }
                else if( !m_IsZoomOut && Fov >= ControlProperty.SKILL_END_VIEW)
                {
                    break;
                }

                m_mainCamera.fieldOfView = Fov;
                m_effectCamera.fieldOfView = Fov;

                yield return null;
            }

            m_mainCamera.fieldOfView = ControlProperty.SKILL_END_VIEW;
            m_effectCamera.fieldOfView = ControlProperty.SKILL_END_VIEW;
        }
        else if(!IsZoom)
        {
            while( true )
            {
                float speed = m_SkillOutSpeed * (Time.deltaTime / Time.timeScale);
                Fov += speed;

                if (m_IsZoomOut && Fov >= m_CurrentFov)
                {
                    break;
                }
                else if (!m_IsZoomOut && Fov <= m_CurrentFov)
                {
                    break;
                }

                m_mainCamera.fieldOfView = Fov;
                m_effectCamera.fieldOfView = Fov;

                yield return null;
            }

            // The default field of view is also restored as the mouse zoom limit.
            MouseInput.Instance.MaxZoomFov = m_CurrentFov;
            m_mainCamera.fieldOfView = m_CurrentFov;
            m_effectCamera.fieldOfView = m_CurrentFov;
        }
    }

    /// <summary>
    /// Running in LateUpdate lets the effect camera copy the position the main camera reached this
    /// frame. Rotation is copied only when an effect starts.
    /// </summary>
    void LateUpdate()
    {
        // effect camera는 main 카메라와 다른 위치에 있으면 안됨
        // effect camera는 main 카메라와 항상 같은 위치에 있어야 함
        m_effectcamTrans.localPosition = m_maincamTrans.localPosition;

        // The effect camera takes the main camera's field of view every frame, including while a
        // zoom coroutine changes it.
        float targetFov = m_mainCamera.fieldOfView;
        m_mainCamera.fieldOfView = targetFov;
        m_effectCamera.fieldOfView = targetFov;

        if ( m_effectState == EFFECT_STATE.NONE )
		    return;

        var color = m_effectuiSprite.color;

        // 서서히 검게 한 다음 몇 초 대기 후 다시 서서히 원상으로 되돌림
        if (m_effectState == EFFECT_STATE.WAIT_TIME)
        {
            // The wait is measured in real time from the moment the blackout reached full opacity.
            if(m_waitstartTime + m_WaitTime > Time.realtimeSinceStartup)
                return;

            // The state becomes END and the rest of this frame starts the fade out at once.
            EndSkillEffect(m_BlackOutTotalTime);
        }

        // Real-time deltas keep the fade independent of timeScale.
        float addTime = Time.realtimeSinceStartup - m_lastrealTime;
		m_lastrealTime = Time.realtimeSinceStartup;

        // 전체연출 시간의 반만큼 black out, 대기, black out
        if ( m_effectState == EFFECT_STATE.START && color.a < ControlProperty.BLACKOUT_OPACITY)	// 효과가 시작된 상태면 black out
        {
            // Alpha rises by 2 per second and is clamped. For example, an opacity of 0.8 is
            // reached after 0.4 s.
            color.a += addTime * 2.0f;
            if (color.a > ControlProperty.BLACKOUT_OPACITY)
                color.a = ControlProperty.BLACKOUT_OPACITY;
        }
		else if ( m_effectState == EFFECT_STATE.END && color.a > 0.0f)	// 효과가 끝난 상태면 원상으로 돌림
		{
            color.a -= addTime * 2.0f;
            if (color.a < 0.0f)
                color.a = 0.0f;
        }

        m_effectuiSprite.color = color;
        m_BlackOutCurrentTime += addTime;

        // A phase changes only after totaltime has passed and the alpha has reached its target.
        // With totaltime 1 and opacity 0.8, the hold starts at 1 s, not at 0.4 s.
        if (m_BlackOutCurrentTime < m_BlackOutTotalTime)
            return;

        if (m_effectState == EFFECT_STATE.START && color.a >= ControlProperty.BLACKOUT_OPACITY)
        {
			color.a = ControlProperty.BLACKOUT_OPACITY;
			m_effectState = EFFECT_STATE.WAIT_TIME;
			m_waitstartTime = Time.realtimeSinceStartup;
        }
        else if (m_effectState == EFFECT_STATE.END && color.a <= 0.0f)
        {
            color.a = 0.0f;

            m_effectState = EFFECT_STATE.NONE;

            m_effectuiCamera.gameObject.SetActive(false);
            m_effectCamera.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Aborts a running effect at once: the overlay is cleared, the culling mask restored, the menu
    /// re-enabled and the view zoomed back. It does nothing in NONE.
    /// </summary>
    public void ResetState()
    {
        if (EFFECT_STATE.NONE == m_effectState)
            return;

        var color = m_effectuiSprite.color; // Black out sprite을 처음 비활성화
        color.a = 0f;
        m_effectuiSprite.color = color;

        m_effectState = EFFECT_STATE.NONE;

        IngamePlay.Instance.CanGoBackMenu = true;

        m_BlackOutCurrentTime = 0f;

        InitObject(false);

        if (null == ControlProperty)
            return;

        // The zoom in is stopped before the zoom back starts, so two coroutines do not both write
        // the field of view.
        StopCoroutine("ZoomOut");

        if (ControlProperty.SKILL_START_VIEW != 0.0f)
            StartCoroutine("ZoomOut", false);
    }
}
