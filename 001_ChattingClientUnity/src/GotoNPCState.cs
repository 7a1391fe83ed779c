/*
 * Walks the owner to an NPC found by name, using RunState's movement. When the NPC is not present
 * yet, it runs at double speed to the position of a monster with that name and polls until the NPC
 * appears. Update then restores normal speeds, picks the NPC as the mouse target and calls Exit.
 */
using UnityEngine;
using System.Collections;

public class GotoNPCState : RunState {
	
    private Character m_targetCharacter;
	private Monster m_targetMonster;
	
	private float m_aniSpeed;
	private float m_navSpeed;
	
	private string m_targetName;

	public string TargetName {
		get {
			return m_targetName;
		}
		set {
			m_targetName = value;
		}
	}
	
	void Awake() 
	{
		Statetype = StateType.GotoNPC;
	}
	
	/// <summary>
	/// Base speeds are captured once, while either is still zero, so the doubled speed is never
	/// stored as the base.
	/// </summary>
	void Init()
	{
		MouseInput.Instance.PickObj = null;
		Owner.Target = null;
		
		if (m_aniSpeed == 0.0f || m_navSpeed == 0.0f) {
			RunState state = Machine.GetState(StateGroupType.Character, StateType.run) as RunState;
			m_aniSpeed = state.walkingSpeed;
			m_navSpeed = Owner.NavAgent.speed;
		}
	}
    
	public override void Exit()
	{
		Owner.NavAgent.speed = m_navSpeed;
		
		StopCoroutine("FindNpcCharacter");
	}
	
	public override void Enter()
	{
		Init();
		
		m_targetCharacter = WorldManager.Instance.FindNPCCharacter(m_targetName);
		
		if(m_targetCharacter != null)
		{
			// A squared distance of 2 is a distance of about 1.41; NPCs nearer than that are not
			// walked to.
			if((m_targetCharacter.transform.position - Owner.transform.position).sqrMagnitude >= 2.0f) {
				walkingSpeed = m_aniSpeed;
				Owner.NavAgent.speed = m_navSpeed;
				GotoPosition(m_targetCharacter.GetTargetPosition(Owner.transform.position));
				
				base.Enter();
			}
		} else {
			//몬스터 찾기
			m_targetMonster = WorldManager.Instance.FindNPCMonster(m_targetName);
			
			if(m_targetMonster == null) return;
			
			walkingSpeed = m_aniSpeed * 2.0f;
			Owner.NavAgent.speed = m_navSpeed * 2.0f;
			GotoPosition(m_targetMonster.position);
			
			base.Enter();
			
			// Started by name so Exit can stop it with StopCoroutine; it first waits 0.5 seconds,
			// then retries every 0.1 seconds until the NPC is found.
			StartCoroutine("FindNpcCharacter", 0.5f);
		}
	}
	
	private IEnumerator FindNpcCharacter(float waittime) {
		yield return new WaitForSeconds(waittime);
		
		while (true) {
			m_targetCharacter = WorldManager.Instance.FindNPCCharacter(m_targetName);
			
			if(m_targetCharacter == null)
			{
				yield return new WaitForSeconds(0.1f);
			}else
			{
				yield break;
			}
			
		}
	}
	
	void Update()
	{
		// Ends the state when neither an NPC nor a monster with the name was found.
		if(m_targetCharacter == null && m_targetMonster == null)
		{
			DefaultState();
			return;
		}
		
		if (m_targetCharacter == null) return;
		
        walkingSpeed = m_aniSpeed;
		Owner.NavAgent.speed = m_navSpeed;
		MouseInput.Instance.PickObj = m_targetCharacter;		
		
		Exit();
	}
	
	public static GotoNPCState AddState(Character owner, string targetname) {
		GotoNPCState state = owner.Machine.AddState(StateGroupType.Character, StateType.GotoNPC, typeof(GotoNPCState)) as GotoNPCState;
		state.TargetName = targetname;
		state.AnimCallBack = owner.GetComponentInChildren<AnimationCallback>();
		state.AnimController = owner.GetComponentInChildren<AnimationController>();
		state.Owner = owner;
		state.m_stateList.AddFirst(state);
		
		return state;
	}
}
