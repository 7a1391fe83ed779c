/*
 * Drives a follow camera for the current target Character. Setters stage a target offset, yaw and
 * field of view, and LateUpdate eases the current values toward them each frame. UpdateCam then
 * places and aims the camera rig, which is the parent of BaseCameara. Initilize must run first:
 * its coroutine waits for an InputStateMachine on the same object, registers with it, and caches
 * the Input state that PickObj and ReleaseTargetMark forward to. Assigning Target also builds or
 * reuses an "Insight" trigger sphere with a BotManager placed at the character.
 * SetTargetViewEffect briefly frames two characters by widening the fov, and SetMinFov/ResetFov
 * save and restore a zoomed fov.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MouseInput : MonoBehaviour 
{
	/// <summary>
	/// ZOOM_MIN is the lower clamp on the fov in UpdateCam. ZOOM_Velocity scales the scroll-wheel
	/// zoom and becomes the fov and move speed multiplier in SetMinFov. MIN_FOV is the fov
	/// SetMinFov zooms to.
	/// </summary>
	private const float ZOOM_MIN = 8.0f;
	private const float ZOOM_Velocity = 10.0f;
	private const float MIN_FOV = 20.0f;
	/// <summary>
	/// When false, UpdateCam returns at once and the rig stops following.
	/// </summary>
	bool   chaseCam = true;
	
	public bool ChaseCam
	{
		set { chaseCam = value; }
	}
	public enum CAMERA_EFFECT_TYPE
	{
		Normal = 0,
		Skill,
		TARGET_VIEW,
		FOLLOW
	}
	/// <summary>
	/// Character the camera follows; while null, UpdateCam does nothing.
	/// </summary>
	Character target = null;
	InputStateMachine 	m_inputStateMachine = null;
	StateMachine		statemachine;
	/// <summary>
	/// Velocity that SmoothDampAngle carries between frames through its ref parameter.
	/// </summary>
	float				camvelocity = 0.0f;
	Vector3				oldmousePt;
	/// <summary>
	/// Yaw in degrees that rotates the offset in UpdateCam; LateUpdate eases it toward
	/// tarcamerarotation.
	/// </summary>
	public float		curcamerarotation = 0.0f;
	public float		tarcamerarotation = 0.0f;
	float				m_curretnzoomFov = 0;
	/// <summary>
	/// -1 means not captured yet; the CamPos setter then stores the main camera's current fov here.
	/// </summary>
	float				m_maxzoomFov = -1;//no value
	public float 		CurrentZoomFov
	{
		get
		{            
            return m_curretnzoomFov;
		}
		set
		{
			m_curretnzoomFov = value;
		}
	}	
	public float MaxZoomFov
	{
		// Also sets the target fov, so UpdateCam eases toward the new maximum.
		set{
			m_maxzoomFov = value;
			m_targetFov = value;
		}
	}
	float		 dragstarttime = 0.0f;
	private GameObject m_targetTrans;	
	Transform 	 m_looktrans;	
	
	private CAMERA_EFFECT_TYPE m_cameraeffectType = CAMERA_EFFECT_TYPE.Normal;
	
	Vector3		m_targetviewCameraTarget;
	
	public CAMERA_EFFECT_TYPE CameraEffectType
	{
		set { m_cameraeffectType = value; }
	}
	/// <summary>
	/// Fov that UpdateCam eases Camera.main toward.
	/// </summary>
	float		m_targetFov = 0.0f;
	/// <summary>
	/// Offset that cameraposition lerps toward; m_targetoldcameraPos is the offset
	/// ResetTargetCamPos restores.
	/// </summary>
	Vector3		m_targetcameraPosition = Vector3.one;
	Vector3		m_targetoldcameraPos = Vector3.one;
	/// <summary>
	/// Last look direction, reused in TARGET_VIEW so the camera keeps facing the same way while its
	/// pivot moves.
	/// </summary>
	Vector3		m_oldBackDir = Vector3.zero;
	public float TargetFov
	{
		set
		{
			m_targetFov = value;
		}
	}
	/// <summary>
	/// Switches to Skill mode: UpdateCam then pivots on the target's BipadObject and looks at
	/// targettrans, so targettrans must stay valid until ResetTargetCamPos.
	/// </summary>
	public void InitTargetCamPos( Vector3 pos, Transform targettrans )
	{
		TargetCameraPos = pos;
		m_looktrans = targettrans;
		m_cameraeffectType = CAMERA_EFFECT_TYPE.Skill;		
	}	
	public void ResetTargetCamPos()
	{
		m_targetcameraPosition = m_targetoldcameraPos;
		m_cameraeffectType = CAMERA_EFFECT_TYPE.Normal;
	}
	/// <summary>
	/// True while the offset is still lerping. Unity's Vector3 comparison is approximate, so the
	/// lerp eventually counts as arrived.
	/// </summary>
	public bool IsCamearWalkPlay()
	{
		return cameraposition != m_targetcameraPosition;
	}	
	public Vector3 TargetCameraPos
	{
		set
		{
			m_targetcameraPosition = value;			
		}			
	}
	public Vector3 TargetOldCameraPos
	{
		set
		{
			m_targetoldcameraPos = value;
		}	
	}
	/// <summary>
	/// A non-null object here makes LateUpdate skip every camera update until ClearTarget clears
	/// it.
	/// </summary>
	public void SetTargetCamera( GameObject obj )
	{
		m_targetTrans = obj;
	}
	BotManager	m_botManager;
	
	public BotManager Botmanager
	{
		get{ return m_botManager; }
	}
	
	/// <summary>
	/// m_fovTime is the Lerp parameter that climbs toward 1. m_fovSpeed and m_moveSpeed multiply
	/// the fov and move rates; SetMinFov raises both to ZOOM_Velocity.
	/// </summary>
	float 		m_fovTime = 0.0f;
	float		m_fovSpeed = 1.0f;
	float		m_moveSpeed = 1.0f;
	
	private Transform m_nonecharacterTarget = null;
	/// <summary>
	/// m_targetviewOldFov holds the fov from before the target view. m_oldFov holds the fov saved
	/// by SetMinFov, and 0 means nothing is saved.
	/// </summary>
	float			m_targetviewOldFov = 0.0f;
	float			m_oldFov = 0.0f;
	
	public Transform NoneCharacterTarget
	{
		// Even with null, this resets the yaw and the offset to DefaultCamPos. With a transform,
		// the rig snaps onto it, and LateUpdate keeps lerping toward it while target is null.
		set
		{
			m_nonecharacterTarget = value;
			tarcamerarotation = 0.0f;
			m_targetcameraPosition = DefaultCamPos;
			if( null == value ) return;
			
			BaseCameraTransFrom.position = value.position;
			BaseCameraTransFrom.rotation = value.rotation;
		}
	}
	
	public void ResetNoneCharacterTarget()
	{
		m_nonecharacterTarget = null;
	}
	
	Vector3		m_defaultcamPos;
	
	public Vector3 DefaultCamPos
	{
		get{ return m_defaultcamPos; }
		set{ m_defaultcamPos = value; }
	}
		
	Vector3 cameraposition;
	
	public Vector3 CamPos
	{
		// Makes current, target and saved offsets equal, so LateUpdate has nothing to ease. The
		// rig is placed at Target.CameraTarget plus the offset, without yaw.
		set { 
				cameraposition = value; 
				m_targetcameraPosition = value;
				m_targetoldcameraPos = value;
				if(BaseCameraTransFrom != null)
				{
					if(Target != null)
					{
						BaseCameraTransFrom.position = Target.CameraTarget + cameraposition;
					}else{
						BaseCameraTransFrom.position = cameraposition;                       
					}
				}
				// Clears the zoom. The first call records the camera's fov as the maximum; later
				// calls restore that maximum.
				m_curretnzoomFov =0;
				if( -1 == m_maxzoomFov )
				{
					m_maxzoomFov =Camera.main.fieldOfView;
				}else{
					Camera.main.fieldOfView = m_maxzoomFov;
				}
				
				if( null != Target )
				{
					CheckObjectCulling.Instance.Target = Target;
				}
			}
		get { return cameraposition; }
	}
	
	public SpringTarget m_camearaSpring;
	
	public InputStateMachine Machine 
	{
		get { return m_inputStateMachine; }
	}
	private static MouseInput m_instance;
	
	Camera baseCameara;
	public Camera BaseCameara
	{
		get { return baseCameara; }
		set { baseCameara = value; }
	}
	private Camera m_characterselectCamera;

	public Camera CharacterSelectCamera
	{
		get { return m_characterselectCamera; }
		set { m_characterselectCamera = value; }
	}
	
	/// <summary>
	/// Found lazily from an object named "PCInput". Returns null while none exists and searches
	/// again on the next access.
	/// </summary>
	public static MouseInput Instance
	{
		get 
		{ 
			if ( null == m_instance )
			{
				GameObject go = GameObject.Find("PCInput");				
				if( null == go ) return null;
				
				m_instance = go.GetComponent<MouseInput>();			
			}
			return m_instance; 			
		}
	}
	
	InputInput m_inputState;
	
	/// 인게임 인풋을 사용하기 위한 인풋 일원화 인터페이스
	public InputInput InputState
	{
		get { return m_inputState; }
	}
	
	///일원화 
	public Character PickObj
	{
		get{ 
			if( null == m_inputState ) return null;
			return m_inputState.PickObj;
		}
		set{
			if( null == m_inputState ) return;
			m_inputState.PickObj = value;
		}
	}

	public void ReleaseTargetMark()
	{
		m_inputState.ReleaseTargetMark();
	}
	
	GameObject m_insightObject;
	public void Initilize()
	{
		// Started by name, so StopCoroutine("WaitLoad") or StopAllCoroutines can end it.
		StartCoroutine( "WaitLoad" );
	}
	/// <summary>
	/// Checks every 0.1 s until the InputStateMachine component appears. The cast assumes the Input
	/// state is an InputInput. It then places the camera once.
	/// </summary>
	IEnumerator WaitLoad()
    {
		for(;;)
		{
			m_inputStateMachine = gameObject.GetComponent<InputStateMachine>();
			if( null == m_inputStateMachine )
			{
				yield return new WaitForSeconds(0.1f);
				continue;
			}
			break;
		}
		m_inputStateMachine.RegisterState( this );				
		m_inputState = (InputInput)m_inputStateMachine.GetState( InputStateType.Input );
		UpdateCam();		
	}

	/// <summary>
	/// Uses m_botManager and m_insightObject, which only the Target setter creates, so a non-null
	/// Target must have been assigned before. chr must not be null.
	/// </summary>
	public void SetNewTarget( Character chr)
	{
		if( target == chr ) return;
		
		m_botManager.ownertrans = chr.transform;
		m_insightObject.transform.localPosition = chr.transform.localPosition;
		m_insightObject.transform.localRotation	= Quaternion.identity;
		
		Target  = chr;
	}
	/// <summary>
	/// Writes the field directly, so the Insight object and BotManager keep their previous owner
	/// transform.
	/// </summary>
	public void ClearTarget()
	{
		target 					= null;
		m_targetTrans 			= null;
		tarcamerarotation 		= 0.0f;		
	}
	
	float 	m_lastrotation;
	
	Vector3	m_lastmosueposition;
	Vector3 m_deltamouseposition;
	uint	m_zoommouseClick = 0;

    /// <summary>
    /// Reuses a scene object named "Insight" or builds one under this object. It gets an
    /// "InSight"-layer trigger sphere of radius 13 and a gravity-free Rigidbody. A BotManager is
    /// added if missing. A null value clears the target but keeps the sphere.
    /// </summary>
    public Character Target
	{
		get { return target; }
		set
		{
			if ( m_insightObject == null )
				m_insightObject = GameObject.Find( "Insight" );

			if ( value == target ) 
				return;

			if ( m_insightObject == null )
			{
				m_insightObject	= new GameObject( "Insight" );
				m_insightObject.layer = LayerMask.NameToLayer("InSight");
				m_insightObject.transform.parent = transform;
				
				SphereCollider sphereCollider 	= null;
				sphereCollider					= m_insightObject.AddComponent<SphereCollider>();
				m_insightObject.AddComponent<Rigidbody>();
				m_insightObject.rigidbody.useGravity = false;
				sphereCollider.radius 			= 13.0f;
				sphereCollider.isTrigger		= true;			
			}
			
			m_botManager = m_insightObject.GetComponent<BotManager>();
			if( null == m_botManager )
			{
				m_botManager = m_insightObject.AddComponent<BotManager>();
			}

			if ( value == null )
			{
				target = value;				
				return;			
            }

			m_botManager.ownertrans			 	= value.transform;
			m_insightObject.transform.localPosition = value.transform.localPosition;
			m_insightObject.transform.localRotation	= Quaternion.identity;
			target = value;
		}
	}
	
	/// <summary>
	/// Runs after Update in Unity's frame order, so the camera follows positions already moved this
	/// frame.
	/// </summary>
	void LateUpdate()
	{
		if ( m_targetTrans != null ) //타겟 찍혔을때..//fov값 갱신 시키지 말자..//
			return;

		if ( m_nonecharacterTarget != null && target == null )
		{
			UpdateNoneCharacterTarget();
		}
		else
		{
			if ( curcamerarotation != tarcamerarotation || m_targetcameraPosition != cameraposition )
			{
				// Skill-effect characters get the staged yaw and offset immediately, with no
				// easing.
				if( (Target != null) && Target.CameraSkillEffectCharacter )
				{
					curcamerarotation = tarcamerarotation;
					cameraposition = m_targetcameraPosition;
				} else {
					if ( curcamerarotation != tarcamerarotation )
						curcamerarotation	= Mathf.SmoothDampAngle( curcamerarotation, tarcamerarotation, ref camvelocity, 0.1f );

					if ( m_targetcameraPosition != cameraposition )
					{
						// t = deltaTime*7; at 60 fps about 0.117, so roughly 12% of the remaining
						// gap closes each frame.
						cameraposition	= Vector3.Lerp( cameraposition, m_targetcameraPosition, Time.deltaTime * 7 );
					}
				}
				UpdateCam();
			}
			else if ( target )
			{
				UpdateCam();	
			}
		}
	}
	
	void UpdateNoneCharacterTarget()
	{
		if ( target != null )
			return;		
		
		Transform tran = BaseCameraTransFrom;

		// Eases toward the transform at t = deltaTime*2, about 3% per frame at 60 fps.
		tran.rotation = Quaternion.Lerp( tran.rotation, m_nonecharacterTarget.rotation, Time.deltaTime * 2 );
		tran.position = Vector3.Lerp( tran.position, m_nonecharacterTarget.position, Time.deltaTime * 2 );
	}
	
	
	void TEST_KEY()
	{		
		if ( Input.GetKeyDown( KeyCode.R ) && target != null)
		{
			tarcamerarotation = target.transform.rotation.eulerAngles.y - 90;
		}

		m_curretnzoomFov = Input.GetAxis( "Mouse ScrollWheel") * ZOOM_Velocity;

		if (Input.GetKeyDown(KeyCode.Z))
		{
			m_zoommouseClick = 1;
			m_lastmosueposition = Input.mousePosition;
		}
		else if (Input.GetKey(KeyCode.Z))
		{
			if (Input.mousePosition.x < m_lastmosueposition.x )
				m_zoommouseClick = 2;
			else
				m_zoommouseClick = 3;

			m_deltamouseposition = Input.mousePosition - m_lastmosueposition;
			m_lastmosueposition = Input.mousePosition;
		}
		else if (Input.GetKeyUp(KeyCode.Z))
		{
			m_zoommouseClick = 0;			
		}
		if (m_zoommouseClick > 1)
		{
			m_curretnzoomFov = Mathf.Lerp(m_curretnzoomFov, m_zoommouseClick == 2 ? m_deltamouseposition.magnitude : -m_deltamouseposition.magnitude, Time.deltaTime );			
		}
	}
	
	public void ResetRotation()
	{
		tarcamerarotation = 0;
	}
	
	/// <summary>
	/// Parent of baseCameara, cached on first access; BaseCameara must be set before this runs.
	/// </summary>
	Transform BaseCameraTransFrom
	{
		get
		{
			if( null ==  m_basecameraTrans )
			{
				m_basecameraTrans = baseCameara.transform.parent.transform;
			}
			return m_basecameraTrans;
		}
	}
	Transform 	m_basecameraTrans = null;
	
	public void UpdateCam()
	{
		if( false == chaseCam )
			return;
		// An enabled SpringTarget takes over the camera, so this method stays out of its way.
		if( null != m_camearaSpring && m_camearaSpring.enabled )
		{
			return;
		}
		if( null == target ) return;

		//fov
		float fov = Camera.main.fieldOfView;
		// When the fov has reached the target, it is clamped to [ZOOM_MIN, m_targetFov] and the
		// timer resets. Otherwise it lerps from the already-eased fov with a growing m_fovTime, so
		// approach speeds up. Once m_fovTime reaches 1, it snaps to the target.
		if( m_targetFov == fov )
		{
			fov = Mathf.Clamp( fov, ZOOM_MIN, m_targetFov );		
			m_fovTime = 0.0f;
		}else{			
			fov = Mathf.Lerp( fov, m_targetFov, m_fovTime );
			m_fovTime += Time.deltaTime * GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.CAMERA_MOVE_SPEED) * m_fovSpeed;
			if( 1.0f <= m_fovTime )
			{
				fov = m_targetFov;
			}		
		}
		Camera.main.fieldOfView = fov;
				
		Transform baseTrans = BaseCameraTransFrom;
		Quaternion quat = Quaternion.Euler(0, curcamerarotation, 0);

		// Scales the offset distance by one of three global rates: pet/skill character, quest
		// auto-move, or manual play.
		float camFovRate = 1.0f;
		if( target.CameraSkillEffectCharacter )
		{
			camFovRate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_FOV_PET);
		}
		else if( QuestManager.Instance.AutoMoveCurrent )
		{
			camFovRate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_FOV_RATE_AUTO);
		}
		else
		{
			camFovRate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_FOV_RATE_MANUAL);
		}
		
		// Example: offset (0,5,-10) with rate 1.2 gives (0,6,-12); a yaw of 90 then turns it to
		// (-12,6,0).
		Vector3 vecObj = cameraposition * camFovRate;
		vecObj = quat*vecObj;
		Vector3 pos;
		// Pivot: BipadObject in Skill mode, the midpoint from SetTargetViewEffect in TARGET_VIEW,
		// otherwise Target.CameraTarget.
		if (m_cameraeffectType == CAMERA_EFFECT_TYPE.Skill)
		{
			pos = Target.BipadObject.position;
		}
		else if (m_cameraeffectType == CAMERA_EFFECT_TYPE.TARGET_VIEW)
		{
			pos = m_targetviewCameraTarget;
		}
		else
		{
			pos = Target.CameraTarget;
		}

		Vector3 camTarget = pos + vecObj;
		Vector3 TargetCamPos = camTarget;

		if( target.CameraSkillEffectCharacter )
		{
			baseTrans.position = camTarget;
		} else {
			//카메라 이동 
			baseTrans.position = Vector3.Lerp(baseTrans.position, camTarget, Time.deltaTime  * GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_MOVE_SPEED) * m_moveSpeed );
		}
		//백업 
		
		Vector3 backtodrectional;

		// Aim is measured from the desired position camTarget, not the lerped rig position. Skill
		// looks at m_looktrans, TARGET_VIEW keeps the previous direction, and Normal looks at the
		// target.
		if (m_cameraeffectType == CAMERA_EFFECT_TYPE.Skill)
		{
			backtodrectional = m_looktrans.position - camTarget;
		}
		else if (m_cameraeffectType == CAMERA_EFFECT_TYPE.TARGET_VIEW)
		{
			backtodrectional = m_oldBackDir;
		}
		else
		{
			backtodrectional = Target.CameraTarget - camTarget;
		}

		m_oldBackDir = backtodrectional;
		baseTrans.rotation = Quaternion.LookRotation(backtodrectional);
	}

	void DRAW_CAMERA_BOX( Vector3 camposition, Vector3 oldcamposition)
	{
		//for camera
		RaycastHit hit;
		RaycastHit hit1;
		RaycastHit hit2;
		// 캐릭터와 카메라 사이에 무엇이 있는 지 확인한다 
		// 왼쪽 위 체크

		GameUtil.ClipPlanePoints camerawallcliPt = GameUtil.ClipPlaneAtFar(camposition);
		
		bool hitExists =Physics.Linecast(camerawallcliPt.UpperLeft, camposition, out hit1, 1 << LayerMask.NameToLayer("CameraWall") );
		bool hitExists2 = Physics.Linecast(camerawallcliPt.UpperRight, camposition, out hit2, 1 << LayerMask.NameToLayer("CameraWall") );
		if (hitExists && hitExists2 && hit1.normal == hit2.normal)
		{
			if( Mathf.Abs(hit1.normal.x) > 0.0f )
			{
				camposition.x -= (camerawallcliPt.UpperLeft.x - hit1.point.x);
			}
			else if( Mathf.Abs( hit1.normal.z ) > 0.0f )
			{
				camposition.z -= (camerawallcliPt.UpperLeft.z - hit1.point.z);
			}

			camerawallcliPt = GameUtil.ClipPlaneAtFar(camposition);
			hitExists = Physics.Linecast(camerawallcliPt.UpperLeft, camposition, out hit1, 1 << LayerMask.NameToLayer("CameraWall"));
			hitExists2 = Physics.Linecast(camerawallcliPt.UpperRight, camposition, out hit2, 1 << LayerMask.NameToLayer("CameraWall"));
		}

		if( hitExists )
		{
			if( Mathf.Abs(hit1.normal.x) > 0.0f )
			{
				camposition.x -= (camerawallcliPt.UpperLeft.x - hit1.point.x);
			}
			else if( Mathf.Abs( hit1.normal.z ) > 0.0f )
			{
				camposition.z -= (camerawallcliPt.UpperLeft.z - hit1.point.z);
			}
		}
		
		if( hitExists2 )
		{
			if( Mathf.Abs(hit2.normal.x) > 0.0f )
			{
				camposition.x -= (camerawallcliPt.UpperRight.x - hit2.point.x);
			}
			else if( Mathf.Abs( hit2.normal.z ) > 0.0f )
			{
				camposition.z -= (camerawallcliPt.UpperRight.z - hit2.point.z);
			}
		}

		camerawallcliPt = GameUtil.ClipPlaneAtFar(camposition);
		bool hitWall		= Physics.Linecast(camposition, camerawallcliPt.UpperLeft, out hit, 1 << LayerMask.NameToLayer("CameraWall") );
		
		if( hitWall )
		{
			if( Mathf.Abs(hit.normal.x) > 0.0f )
			{
				camposition.x -= (camposition.x - hit.point.x);
			}
			else if( Mathf.Abs( hit.normal.z ) > 0.0f )
			{
				camposition.z -= (camposition.z - hit.point.z);
			}
		}
		
		Vector3 delta = oldcamposition;
	}
	
	public void SetTargetViewEffect( Character hero, Character target )
	{
		// Ignored while fighting is stopped or another effect is active. The back menu stays
		// disabled until WaitForView or the caller re-enables it.
		if (WorldManager.Instance.StopFight == true)
			return;
			
		if (m_cameraeffectType != CAMERA_EFFECT_TYPE.Normal)
			return;
		
		IngamePlay.Instance.CanGoBackMenu = false;
		m_cameraeffectType = CAMERA_EFFECT_TYPE.TARGET_VIEW;


		Camera cam = Camera.main;
		m_targetviewOldFov = cam.fieldOfView;

		//두녀석의 중간 좌표 발생
		Vector3 centerPos = (hero.MyTransform.position + target.MyTransform.position) / 2.0f;

		m_targetviewCameraTarget = centerPos;

		float camFovRate = 1.0f;
		if( QuestManager.Instance.AutoMoveCurrent )
		{
			camFovRate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_FOV_RATE_AUTO);
		}
		else
		{
			camFovRate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.CAMERA_FOV_RATE_MANUAL);
		}

		// Uses the offset without the yaw that UpdateCam applies.
		Vector3		vecObj	= cameraposition * camFovRate;
		Vector3		camTarget = m_targetviewCameraTarget + vecObj;

		Vector3 direction = camTarget - centerPos;
		direction.Normalize();

		//카메라의 위치에서 두 캐릭터의 위치를 각각 향하는 벡터 두개 생성
		Vector3 to1Direction = camTarget - target.MyTransform.position;
		to1Direction.Normalize();
		Vector3 to2Direction = camTarget - hero.MyTransform.position;
		to2Direction.Normalize();

		//향하는 벡터 두개의 각도
		float angle1 = Vector3.Angle(direction, to1Direction);
		float angle2 = Vector3.Angle(direction, to2Direction);

		float resultangle = angle1 > angle2 ? angle1 : angle2;

		if (resultangle < 15.0f)
			resultangle = 15.0f;

		//그 각도만큼 시야각을 넣어준다.
		m_targetFov = resultangle * 2.0f;

		// Stopping before starting keeps at most one one-second timer running.
		StopCoroutine("WaitForView");
		StartCoroutine("WaitForView");
	}

	/// <summary>
	/// The fov and the effect type are restored here; the fov snaps instead of easing. The back
	/// menu is left to the caller. StopAllCoroutines also ends WaitLoad if it is still polling.
	/// </summary>
	public void ResetMouseInput()
	{
		if (m_cameraeffectType == CAMERA_EFFECT_TYPE.TARGET_VIEW)
		{
			// 현재 타겟뷰 상태이다.
			StopAllCoroutines();
			m_targetFov = m_targetviewOldFov;
			Camera.main.fieldOfView = m_targetFov;
			m_cameraeffectType = CAMERA_EFFECT_TYPE.Normal;
		}

	}

	/// <summary>
	/// After one second, re-enables the back menu, restores the pre-view fov target and returns to
	/// Normal. UpdateCam then eases the fov back.
	/// </summary>
	IEnumerator WaitForView()
	{
		yield return new WaitForSeconds(1.0f);
		
		IngamePlay.Instance.CanGoBackMenu = true;
		m_targetFov = m_targetviewOldFov;
		m_cameraeffectType = CAMERA_EFFECT_TYPE.Normal;
	}

	public void SetMinFov()
	{
		// Only the first call saves. If m_targetFov is 0 at that moment, ResetFov will see nothing
		// saved.
		if (m_oldFov != 0.0f)
			return;

		m_oldFov = m_targetFov;

		m_targetFov = MIN_FOV;
		m_fovSpeed = ZOOM_Velocity;
		m_moveSpeed = ZOOM_Velocity;
	}

	public void ResetFov()
	{
		// Restores the saved fov and the normal speed multipliers, then marks nothing saved so a
		// later SetMinFov can save again.
		if (m_oldFov == 0.0f)
			return;

		m_targetFov = m_oldFov;
		m_oldFov = 0.0f;

		m_fovSpeed = 1.0f;
		m_moveSpeed = 1.0f;
	}
}
