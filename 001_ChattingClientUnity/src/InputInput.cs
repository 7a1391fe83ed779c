using UnityEngine;
using System.Collections;

public class InputInput : InputState
{
    public static GameObject cursormarkobj = null;

    private Character		mousepickObj;
	private bool			onhitobject;
	private bool			onplayer;
	private bool			mousepress;

    public static Character curmakrobj = null;
	
	private GameObject      targetmark = null;
	private GameObject		targetArrow = null;
	private GameObject      targetArrowAniObject = null;
	private GameObject      targetindicator = null;
	private float			timedelay = 0f;
	private EventOnlyDamage m_eventDamage = null;

    void Awake()
    {
        IsDefault = true;
        Statetype = InputStateType.Input;
    }

    public Character PickObj
    {
        get 
        {
			if(mousepickObj == null)
			{
				if(Owner.Target == null)
					return null;
				
				return Owner.Target.Target;
			}
			return mousepickObj;
		}
        set 
        {
            if(targetmark == null) return;

            //	타겟이 롤백됨으로 해당 케릭터 타겟 초기화
			ReleaseTarget();

			if(value == null)
			{
				ReleaseTargetMark();
				return;
			}

			
			if(value.Machine == null ) return;
			if(!value.IsAttackable) return;
			if(value.Property != null && value.Property.TowerKind != TOWER_KIND.TOWER_KIND_NULL) {
				if( value.Property.TowerKind != TOWER_KIND.TOWER_KIND_WALL) {
					return;
				}
			}
			if(mousepickObj == value && Owner.Target.Target == value)
			{
				if(m_eventDamage == null && WorldManager.Instance.MainCharacter != null)
					m_eventDamage = new EventOnlyDamage(WorldManager.Instance.MainCharacter);

				if(m_eventDamage != null)
				{
					if(Owner.Target.Target.MoveMachine.defenceStyleList.AttackList.Find( x => x.state == StateType.jobstate ) == null)
					{
						m_eventDamage.DoEvent(Owner.Target.Target, 1, false, false);
					}
				}
			}
			
			mousepickObj = value;
			SetTargetMark(value, true);
			SetArrowMark(value);

			Character owner = Owner.Target;
			owner.AICombat.ClearTarget();
			owner.AICombat.SendMessage("OnTriggerEnter", mousepickObj.collider);
			if(owner.Target != mousepickObj)
			{
				owner.AICombat.SendMessage("SetAIAttack", mousepickObj);
			}
			
			
			owner.Target = mousepickObj;
			owner.HPTransUsed = true;
			
        }
    }
	
	void SetArrowMark(Character target)
	{
		targetArrow.SetActive(true);
		if(targetArrowAniObject != null)
		{
			targetArrowAniObject.SetActive(true);
			targetArrowAniObject.animation.enabled = true;
		}
		targetArrow.transform.parent = target.transform;
		targetArrow.transform.localPosition = Vector3.zero;
		targetArrow.transform.rotation = Quaternion.identity;
		
		SkinnedMeshRenderer renderer = target.SkinMeshRenderer;
		if(renderer != null)
		{
			targetArrow.transform.localPosition = new Vector3(0, renderer.bounds.max.y - target.transform.position.y, 0f);
		}
		
	}
	
	void SetTargetMark(Character target, bool highlight)
	{
		targetmark.SetActive(true);
		targetmark.transform.parent = target.transform;
		targetmark.transform.localPosition = Vector3.zero;

	}
	
	void ReleaseTarget()
	{
		if(Owner.Target == null) return;
		
		Character oldtarget = Owner.Target.Target;	
		if(oldtarget == null) return;
		
		Character kasi = Owner.Target;
		float distance = Vector3.SqrMagnitude(kasi.transform.position - oldtarget.transform.position);
		if(kasi.AICombat.AttackRange < distance)
		{
			kasi.AICombat.attacklist.Remove(oldtarget);
		}
	}
	
	public void ReleaseTargetMark()
	{
		if(targetmark == null || targetArrow == null)
			return;
	
		if(IngamePlay.Instance != null)
		{
			targetmark.transform.parent = IngamePlay.Instance.transform;
			targetArrow.transform.parent = IngamePlay.Instance.transform;
		}

		else
		{
			targetmark.transform.parent = null;
			targetArrow.transform.parent = null;
		}
			
		
		targetmark.SetActive(false);
		targetArrow.SetActive(false);
		mousepickObj = null;
	}

    public override void Enter()
    {
        onhitobject = false;
        onplayer = false;
    }
    public override void Exit()
    {

    }

    IEnumerator Start()
    {
        GameObject cursormar = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/cursormark");
		
		GameObject targetmarkprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Enemy_Mark_02");
		targetmark = Instantiate(targetmarkprefab) as GameObject;
		targetmark.SetActive(false);
		
		GameObject targetarrowprefab = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/target_eff");
		targetArrow = Instantiate(targetarrowprefab) as GameObject;
		targetArrow.SetActive(false);
		Transform arrowtransform = targetArrow.transform.GetChild(0);
		if(arrowtransform != null)
		{
			targetArrowAniObject = arrowtransform.gameObject;
		}

        if (IngamePlay.Instance != null)
        {
            cursormarkobj = NGUITools.AddChild(IngamePlay.Instance.gameObject, cursormar);
        }
        GameUtil.EnableRender(cursormarkobj, false);

		
        while (true)
        {
            if (IngamePlay.Instance == null)
            {
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
				targetmark.transform.parent = IngamePlay.Instance.transform;
				targetArrow.transform.parent = IngamePlay.Instance.transform;
                break;
            }
        }
    }
	
	void OnDestroy()
	{
		Destroy(cursormarkobj);
		if(targetmark != null) 
		{
			Destroy(targetmark);
			targetmark = null;
		}
		
		if(targetArrow != null)
		{
			Destroy(targetArrow);
			targetArrow = null;
		}
	}

    void Update()
    {
        if (Owner.Target == null)
            return;

        if(Owner.Target.Hero == false)
            return;


		if(mousepress)
		{
			timedelay -= Time.deltaTime;
			if(timedelay < 0f)
			{
				OnDrag();
				timedelay = 0.1f;
			}
		}

#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_WP8 || UNITY_WINRT
		int touchCount = 0;
		foreach (Touch t in Input.touches)
		{
			if(t.phase != TouchPhase.Canceled && t.phase != TouchPhase.Ended)
				++touchCount;
		}

		if(touchCount > 1)
		{
			Machine.EnableState(InputStateType.Zoom);
		}
#endif


#if UNITY_EDITOR


        if (Input.GetKey(KeyCode.LeftAlt))
        {
            return;
        }
#endif

    }

    void OnClick()
    {
        if (Owner.Target == null || Owner.Target.Hero == false)
            return;


#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_WP8 || UNITY_WINRT
		int touchCount = 0;
		foreach (Touch t in Input.touches)
		{
			if(t.phase != TouchPhase.Canceled && t.phase != TouchPhase.Ended)
				++touchCount;
		}
			
		if(touchCount > 1)
		{
			return;
		}
#endif
		
		

        RaycastHit hit;
        Ray ray = Owner.BaseCameara.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("EnemyLayer") | 1 << LayerMask.NameToLayer("NPCPickLayer")))
        {
            PickObj = (hit.collider).GetComponent<Character>();
        }
    }

    void OnSelect(bool press)
    {
        if (press)
        {
           
        }
    }

	void OnPress(bool press)
	{
	    if(Owner.Target == null || Owner.Target.Hero == false)
	        return;

		if(enabled == false)
			return;
		

		
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_WP8 || UNITY_WINRT
		int touchCount = 0;
		foreach (Touch t in Input.touches)
		{
			if(t.phase != TouchPhase.Canceled && t.phase != TouchPhase.Ended)
				++touchCount;
		}

		if(touchCount > 1)
		{
			return;
		}
#endif
		
		mousepress = press;

		if(press == false)
		{
			Owner.Target.MoveMachine.enabled = true;
			timedelay = 0.1f;
		}
        else if (press == true)
        {
            onplayer = false;
            onhitobject = false;
			
			RaycastHit hit;
			Ray ray = Owner.BaseCameara.ScreenPointToRay(Input.mousePosition);

		    if (Physics.Raycast(ray, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("NPCPickLayer")))
		    {
			    onhitobject = true;
		    }
		    else
		    if (Physics.Raycast(ray, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("EnemyLayer") | 1 << LayerMask.NameToLayer("dropitem")))
		    {
				if( Owner.Target.gameObject != hit.collider.gameObject)
				{
					if(hit.collider.gameObject.GetComponent<CapsuleCollider>() == null)
					{
						Owner.Target.Target = null;
						Owner.Target.AICombat.ClearTarget();
						Owner.Target.Machine.RemoveReserve();
						Owner.Target.EmptySkill();
						Owner.Target.MoveMachine.Gotoposition(hit.collider.gameObject.transform.position);
						onhitobject = true;
					}
					else
					{
						Character hitobjcharacter = hit.collider.gameObject.GetComponent<Character>();
						DropItem hitobjdropitem = hit.collider.gameObject.GetComponent<DropItem>();
						PetFeedAction hitobjpetfeed = hit.collider.gameObject.GetComponent<PetFeedAction>();

						

						
						if( hitobjcharacter != null && hitobjcharacter.Machine.GetState(StateGroupType.Character, StateType.die).enabled == false )
						{
							onhitobject = true;
						}
						else if ( hitobjdropitem != null )
						{
							onhitobject = true;

							hitobjdropitem.SendMessage("OnItemClick", SendMessageOptions.DontRequireReceiver);
						}
						else if ( hitobjpetfeed != null )
						{
							onhitobject = true;
							
							hitobjpetfeed.SendMessage("FeedClick", SendMessageOptions.DontRequireReceiver );
						}

						
					}
				}
				else
				{
					onhitobject = false;
					onplayer = false;
					mousepress = true;
				}
			}
			
			if(onhitobject == false)
			{
				PickObj = null;
				
				if(Owner.Target.Target != null)
				{
					bool isacceptableaction = Owner.Target.MoveMachine.isAcceptableAction(StateType.jobstate);
					if(isacceptableaction)
					{
						Owner.Target.AICombat.SendMessage("OnTriggerExit", Owner.Target.Target.collider);
					}
				}
				
				onplayer = false;
				Vector3 pickpoint;
				StateType casttype =Owner.Target.Machine.GetCurrentState(StateGroupType.Character).Statetype;
				if ( casttype != StateType.skillattack )
				{
					Owner.Target.Target = null;
				}
				
				if(WorldManager.Instance.PickTerrain(ray, out pickpoint) == false)
					return;
				
				onhitobject = false;
				
				if(cursormarkobj != null)
				{
					cursormarkobj.GetComponent<aniEndDisable>().Initialize();
					cursormarkobj.transform.position = new Vector3(pickpoint.x, pickpoint.y + 0.1f, pickpoint.z);
					GameUtil.EnableRender(cursormarkobj, true);
				}
				
				
				if ( casttype == StateType.skillattack )
				{
					Owner.Target.MoveMachine.GotopositionReserv(pickpoint);
				}
				else if ( casttype == StateType.knockdownstate || casttype == StateType.Knockback )
				{
					Owner.Target.MoveMachine.GotopositionReserv(pickpoint);
				}
				else
				{
					Owner.Target.MoveMachine.Gotoposition(pickpoint);
				}
				
			}
        }
	}

	void OnDrag()
	{
        

		if(Owner.Target == null || Owner.Target.Hero == false)
		    return;
		
		if(enabled == false)
			return;


#if UNITY_ANDROID || UNITY_IPHONE || UNITY_IOS || UNITY_WP8 || UNITY_WINRT
		int touchCount = 0;
		foreach (Touch t in Input.touches)
		{
			if(t.phase != TouchPhase.Canceled && t.phase != TouchPhase.Ended)
				++touchCount;
		}
		
		if(touchCount > 1)
		{
			return;
		}
#endif
		
		if(onhitobject == false && onplayer == false)
		{
			PickObj = null;
            Owner.Target.MoveMachine.enabled = false;
            
            Ray ray = Owner.BaseCameara.ScreenPointToRay(Input.mousePosition);
            Vector3 pickpoint;
            if (WorldManager.Instance.PickTerrain(ray, out pickpoint) == false)
                return;

			if(Vector3.SqrMagnitude(pickpoint - Owner.Target.transform.position) < 0.25f)
				return;

			StateType casttype =Owner.Target.Machine.GetCurrentState(StateGroupType.Character).Statetype;

			if ( casttype != StateType.skillattack )
			{
				Owner.Target.Target = null;
				Owner.Target.AICombat.ClearTarget();
				Owner.Target.Machine.RemoveReserve();
				Owner.Target.EmptySkill();
			}
			
			if ( targetindicator != null )
			{
				targetindicator.transform.localPosition = pickpoint;
			}
			
			if ( casttype == StateType.skillattack )
			{
				Owner.Target.MoveMachine.GotopositionReserv(pickpoint);
			}
			else if ( casttype == StateType.knockdownstate || casttype == StateType.Knockback )
			{
				Owner.Target.MoveMachine.GotopositionReserv(pickpoint);
			}
			else
			{
				Owner.Target.MoveMachine.Gotoposition(pickpoint);
			}
		}
	}
} // end of class
