/*
 * Runs a character's death. Enter plays the die clip and settles everything tied to the kill: kill
 * counts, quest checks, party death, an auto-revive item and battle-mode packets. FixedUpdate then
 * counts the clip length down, optionally pushing the body away from its killer, and Dead decides
 * what becomes of the body. Event actors return to the default state, quest bosses stay down with
 * the state off, and other bodies fade out after 1.5 seconds. For a hero whose death PartyManager
 * reports, m_heroDead makes sure HeroDead is called once, one second after the clip ends.
 */
using UnityEngine;
using System.Collections;

public class DeadState : CharacterState {
	
	private const string DEFAULT_ANINAME = "die";
	private const string EscapeAnimation = "escape";
	private string m_deadAnimation = "die";
	private bool fadeout = false;
	private float deadlength;
	
	/// <summary>
	/// Falls back to die when the controller holds no clip with the given name.
	/// </summary>
	public string DeadAnimation {
		get { return m_deadAnimation; }
		set
		{
			AnimationClip tmpClip = AnimController.GetClip(value);
			if(tmpClip == null)
				m_deadAnimation = DEFAULT_ANINAME;
			else
				m_deadAnimation = value;
		}
	}
	
	public Vector3 dashvector;
	
	
	private bool m_deadknockbackPlay;
	
	/// <summary>
	/// Stays None until Enter sees PlayerDead return true, which sets Dead; it becomes Play once
	/// DeadCoroutine has started, and Exit resets it.
	/// </summary>
	private HERODEAD_STATE m_heroDead = HERODEAD_STATE.None;
	
	private enum HERODEAD_STATE {
		None,
		Dead,
		Play,
	}
	
	float m_knockbackPower;
	
	float m_knockbackStep;
	
	float m_knockbackAddPower;
	
	void Awake() {
		Statetype = StateType.die;
	}
	
	/// <summary>
	/// Re-enables the collider and NavAgent that Enter and Dead turn off, and stops any pending
	/// fade or HeroDead call.
	/// </summary>
	public override void Exit()
	{
		m_heroDead = HERODEAD_STATE.None;
		Owner.collider.enabled = true;
		Owner.NavAgent.enabled = true;
		
		StopAllCoroutines();
	}
	
	public override void Enter()
	{
		Owner.DestroyEffectObject();
		
		fadeout = false;
		
		// The table value boosts only the first knockback step; FixedUpdate resets it to 1 after
		// one use.
		m_knockbackAddPower = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.DEAD_KNOCKBACK_POWER);
		
		if(MouseInput.Instance.PickObj == Owner) {
			MouseInput.Instance.ReleaseTargetMark();
		}
		
		if(Owner.Criminal != null && Owner.Criminal.IsAttackable == true) {
			Owner.AICombat.NearTeamTarget(Owner.Criminal);
		}
		
		if(Owner.HPGauge) {
		  Owner.HPGauge.Die();
		  Destroy(Owner.HPGauge.gameObject);
		  Owner.HPGauge = null;
		}
		
		string aniname;
		QuestCondition cond = null;
		if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest)) {
			cond = QuestManager.Instance.GetQuestCondition(QuestDoneType.escapeboss);
		}
		
		if(cond != null)
		{
			bool isEscape = false;
			foreach(int monsterID in cond.QuestScriptData.m_successObjects)
			{
				if(monsterID == Owner.Property.ID)
				{
					isEscape = true;
					break;
				}
			}
			if(isEscape == true)
			{
				aniname = CharacterState.GetAnimationName(Owner.Property.AnimName, CharacterState.AnimStateName.die);
			}
			else
			{
				aniname = CharacterState.GetAnimationName(Owner.Property.AnimName, CharacterState.AnimStateName.die);
			}
		}else
		{
			aniname = CharacterState.GetAnimationName(Owner.Property.AnimName, CharacterState.AnimStateName.die);	
		}
		
		
		AnimationClip clip = GetAnimationClip(Owner.Property.AnimationFolder, aniname);
		if (clip != null) {
			deadlength = clip.length;
			AnimController.Play(clip);
		} else deadlength = 0;
		enabled = true;
		
		if (WorldManager.Instance.Friendly.Contains(Owner) == false &&
			QuestManager.Instance != null && 
			WorldManager.Instance.Mobpos != null) {
			Monster mPos = WorldManager.Instance.Mobpos.Monsters.Find(delegate(Monster rhs){return rhs.ownercharacter == Owner;});
			// Only monsters with group ID 0 or 65535 give kill credit and run quest checks. The
			// killer's count rises, or the main character's when there is no killer and the owner
			// is not tagged Player.
			if (mPos != null && ((mPos.groupID == 0) || (mPos.groupID == 65535))) {
				if (Owner.Criminal == null) {
					if (Owner.tag != "Player") {
						WorldManager.Instance.MainCharacter.Killcount++;
					}
				} else {
					Owner.Criminal.Killcount++;
				}
				QuestManager.Instance.RemoveFindMonster(Owner);
				QuestManager.Instance.TestQuestCondition(this);
			} else {
				QuestManager.Instance.RemoveFindMonster(Owner);
			}
		}
		
		if (Owner.Property.eventactor == false) {
			WorldManager.Instance.KillCharacter(Owner);
		}
		
		if (Owner.gameObject.layer == LayerMask.NameToLayer("CharacterLayer")) {
			if (PartyManager.Instance != null) {
				// An equipped auto-revive item is consumed and the revive state is entered instead
				// of the party death path, adding that state first if the machine lacks it.
				if(Owner.IsEquipOneShotItem(OneShotKind.AUTOREVIVE)) {
					Owner.RemoveOneShotItem(OneShotKind.AUTOREVIVE);
					
					Owner.Machine.DisableCurrentGameState(StateGroupType.Character);
					ReviveState state = Owner.Machine.GetState(StateGroupType.Character, StateType.Revive) as ReviveState;
				
					if (state == null)
					{
						state = ReviveState.AddState(Owner);
					}
					
					state.EnableState();
				}
				else if (PartyManager.Instance.PlayerDead(Owner)) {
					IngamePlay.Instance.CanGoBackMenu = false;
					WindowManager.Instance.FrameDamageEffect(deadlength);
					m_heroDead = HERODEAD_STATE.Dead;
				}
			}
		} else {
			if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle)) {
				PartyManager.Instance.PlayerDead(Owner);
			} else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerPlunder)){
				if(Owner.Chrdatainfo != null) {
					PKT_FinishPlunderSeizer packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishPlunderSeizer) as PKT_FinishPlunderSeizer;
					packet.AddDeadPet(Owner.Chrdatainfo.UserUID);
					
					SeizerManager.Instance.StartClearAnimation();
				}
			} else if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_SeizerRanking)){
				if(Owner.Chrdatainfo != null) {
					PKT_FinishRankBattleSeizer packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_FinishRankBattleSeizer) as PKT_FinishRankBattleSeizer;
					packet.AddDeadPet(Owner.Chrdatainfo.UserUID);
				}
				
				PartyManager.Instance.PlayerDead(Owner);
			}
			
			if(MouseInput.Instance.Target != null) {
				MouseInput.Instance.Target.LAST_TARGET = Owner;
				if(Owner.IsIntrusionBoss == true) {
					MouseInput.Instance.Target.DIRECTION_TARGET = Owner;
				}
			}
		}
		
		// The push power starts at 32 and drops by 32 over one clip length, so it reaches zero at
		// about the moment the clip ends. With no clip, deadlength is 0 and FixedUpdate goes
		// straight to Dead without ever using the step.
		m_knockbackPower = 32f;
		m_knockbackStep = m_knockbackPower/deadlength;
		
		Owner.AICombat.ClearTarget();
		Owner.AICombat.attacklist.Clear();
		Owner.Target = null;
		
		Machine.RemoveReserve();
		
		Owner.collider.enabled = false;

		if(Owner.Skill != null && Owner.Skill.bufftype == BuffType.Buff) Owner.SetSkill(null, null);
		
		if(Owner.rigidbody != null) Owner.rigidbody.isKinematic = false;
		
		//타워 종류는 collider를 끈다.
		if(Owner.Property.TowerKind != TOWER_KIND.NONE)
		{
			Collider[] colliders = base.gameObject.GetComponentsInChildren<Collider>();
			foreach(Collider collider in colliders)
			{
				collider.enabled = false;
			}
		}
		
		// Example: a rate of 0.3 makes the knockback play in about 30 percent of deaths.
		float suretyKnockbackPlayValue = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.DEAD_KNOCKBACK_RATE);
		
		if(Random.Range(0.0f, 1.0f) < suretyKnockbackPlayValue)
		{
			m_deadknockbackPlay = true;
		}
		else
		{
			m_deadknockbackPlay = false;
		}
	}
	
	void FixedUpdate() {
		if (fadeout) return;
		
		// During StopFight every body that is not a quest boss skips the rest of its clip and goes
		// to Dead at once.
		if (WorldManager.Instance.StopFight && deadlength > 0 && Owner.IsQuestBoss == false) deadlength = 0;
		
		if(deadlength <= 0) {
			rigidbody.velocity = Vector3.zero;

			fadeout = true;
			Dead();
		} else if(m_deadknockbackPlay) {
			if (m_knockbackPower > 0 && Owner.Criminal != null && Owner.rigidbody != null) {
				Vector3 forwardvector = (Owner.MyTransform.position - Owner.Criminal.MyTransform.position);
				forwardvector.Normalize();
				// Speed is log2 of the remaining power, so 32 gives 5 and 16 gives 4, and the push
				// slows as the power drains; Time.deltaTime here equals the fixed step.
				float actualSpeed = Mathf.Log(m_knockbackPower, 2.0f) * m_knockbackAddPower;
				
				Owner.NavAgent.Move(forwardvector * Time.deltaTime * actualSpeed);
				m_knockbackPower -= m_knockbackStep * Time.deltaTime;
				
				m_knockbackAddPower = 1.0f;
			}
		}

		deadlength -= Time.deltaTime;
	}
	
	IEnumerator DeadCoroutine()
	{
		yield return new WaitForSeconds (1.0f);
		PartyManager.Instance.HeroDead();
		yield break;
	}
	
	/// <summary>
	/// FixedUpdate sets fadeout before calling this and then returns early on later steps, so this
	/// runs once per death.
	/// </summary>
	void Dead()
	{
		if(m_heroDead == HERODEAD_STATE.Dead) {
			m_heroDead = HERODEAD_STATE.Play;
			StartCoroutine("DeadCoroutine");
		}
		
		Owner.NavAgent.enabled = false;
		if (Owner.Property.eventactor == true)
		{
			Owner.AICombat.collider.enabled = false;
			Exit ();
			enabled = false;
			DefaultState();
		}
		else if (Owner.IsQuestBoss == true)
		{
			Owner.AICombat.collider.enabled = false;
			Exit ();
			enabled = false;
		}
		else
		{
			fadeout = true;
			
			// In pet battles the body is not faded, and the unlimited boss removal below is
			// skipped as well.
			if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PetBattle)==true) return;
			
			StartCoroutine(DestroyStart(1.50f));
		}
		
		if(Owner.IsUnlimitedBoss == true) {
			IngamePlay.Instance.MainUIPanel.SendMessage("RemoveBoss", Owner);
		}
	}
	
	/// <summary>
	/// Bodies tagged Player are never faded; any other body gets an ObjectFader added.
	/// </summary>
	IEnumerator DestroyStart(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);		
		if(tag != "Player") {
			ObjectFader fade = gameObject.AddComponent<ObjectFader>();
			fade.FadeOut();
		}
		
		yield break;
	}
}
