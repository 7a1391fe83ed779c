/*
 * Tracks the timed and default buffs, debuffs and special effects on one character as a component
 * on that character's GameObject. The static CreateCondition methods find or add the component and
 * apply a condition table entry. That entry passes through target selection (self, party, random
 * target, lowest or highest), a debuff-resist roll and a use-condition check, and ends in one of
 * two ActionListInfo sets: default entries (isdefault) or timed entries. LateUpdate ticks both
 * sets each frame and drops expired entries. It also collects the property IDs still alive in
 * m_findeffectList so that DeleteEffect can destroy visual effect objects whose condition has
 * ended.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class DamageConditonState : MonoBehaviour {


	/// <summary>
	/// Groups the three stores of one entry set: ordinary effects keyed by the action's long KEY,
	/// and reflection and bring-skill effects keyed by the action's option value, which
	/// ActionReflection and ActionBringSkill later use as a condition ID.
	/// </summary>
	private class ActionListInfo
	{
		public Dictionary<long, InfluenceInfo> m_actionList = new Dictionary<long, InfluenceInfo> ();
		public Dictionary<int, InfluenceInfo_Reflection> m_reflectionList = new Dictionary<int, InfluenceInfo_Reflection> ();
		public Dictionary<int, InfluenceInfo_BRINGSKILL> m_bringskillList = new Dictionary<int, InfluenceInfo_BRINGSKILL> ();

		public ActionListInfo()
		{
		}

		public void Clear()
		{
			m_actionList.Clear ();
			m_reflectionList.Clear ();
			m_bringskillList.Clear ();
		}
	}



	private Character m_owner;

	/// <summary>
	/// Visual effect objects parented to the owner's skinned mesh, keyed by condition property ID;
	/// DeleteEffect removes any whose ID is not in m_findeffectList for the frame.
	/// </summary>
	private Dictionary<int, GameObject> m_effectObjectList = new Dictionary<int, GameObject>();
	
	/// <summary>
	/// Entries added with isdefault set; they show no use-text sprite and spawn no effect object.
	/// </summary>
	private ActionListInfo MyDefaultAcitonList = new ActionListInfo ();
	private ActionListInfo MyActionList = new ActionListInfo();

	public DamageConditonState()
	{
		MyDefaultAcitonList.Clear ();
		MyActionList.Clear ();
	}

	/// <summary>
	/// Per-frame scratch list of property IDs that still have a live entry; the update methods fill
	/// it and DeleteEffect reads it.
	/// </summary>
	private List<int> m_findeffectList = new List<int>();

	private GameObject m_damagespriteObject;
	/// <summary>
	/// Assigning a new sprite destroys the previous one first, so at most one use-text sprite
	/// exists at a time.
	/// </summary>
	private GameObject DamageSpriteObject {
		set {
			DestroyDamageSprite();
			m_damagespriteObject = value;
		}
	}

	private void DestroyDamageSprite()
	{
		if (m_damagespriteObject == null)
			return;
		Destroy (m_damagespriteObject);
		m_damagespriteObject = null;
	}

	/// <summary>
	/// Maps a DamageAction to its InfluenceInfo subclass, passing every argument through unchanged;
	/// unhandled actions yield null, and both callers then add nothing.
	/// </summary>
	public static InfluenceInfo GetInfluenceInfo(bool isdefault, DamageAction action, Character owner, float adjustvalue, float time, float totaltime)
	{
		switch (action) {
		case DamageAction.Move:
			return new InfluenceInfo_Move (owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.HP:
			return new InfluenceInfo_HP (owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.MP:
			return new InfluenceInfo_MP(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.MAXHP:
			return new InfluenceInfo_MAXHP (owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.MAXHP_Rate:
			return new InfluenceInfo_MAXHP_Rate (owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Unbeatable:
			return new InfluenceInfo_Unbeatable(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Cure:
			return new InfluenceInfo_Cure(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Attack:
			return new InfluenceInfo_ATTACK(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Defence:
			return new InfluenceInfo_DEFENCE(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Resistance:
			return new InfluenceInfo_Resistance(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.ATT_RATE:
			return new InfluenceInfo_ATTRate(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.DEF_RATE:
			return new InfluenceInfo_DEFRate(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.ATT_SPEED:
			return new InfluenceInfo_ATTSPEED(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.AGILITY:
			return new InfluenceInfo_AGILITY(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.CRITICAL:
			return new InfluenceInfo_CRITICAL(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.CURSE:
			return new InfluenceInfo_CURSE(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.MOVE_RATE:
			return new InfluenceInfo_MoveRate(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Unlimited_DoubleScore:
			return new InfluenceInfo_UnlimitedDoubleScore(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.REFLECTION:
			return new InfluenceInfo_Reflection(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.HP_RATE:
			return new InfluenceInfo_HPRate(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.BRING:
			return new InfluenceInfo_BRINGSKILL(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.DAMAGE_RATE:
			return new InfluenceInfo_DamageRate(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.REVIVE:
			return new InfluenceInfo_REVIVE (owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Push:
			return new Influenceinfo_KnockBack(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.Knockdown:
			return new Influenceinfo_KnockDown(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.PhysicalResist:
			return new Influenceinfo_PhysicalResist(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.AreaOffense:
			return new InfluenceInfo_AreaOffense(owner, adjustvalue, time, totaltime, isdefault);
		case DamageAction.AreaDefense:
			return new InfluenceInfo_AreaDefense(owner, adjustvalue, time, totaltime, isdefault);
		default:
			return null;
		}
	}

	/// <summary>
	/// Stacking rule: if an entry with the same KEY exists and a passive percentage row exists, a
	/// matching passive type adds a share of the new value to the old one, clamped to the row's
	/// range. For example, old 10, new 10, Percentage 50 gives 15, capped to 12 if ValueMax is 12.
	/// A different passive type keeps the old entry when its magnitude is larger. In every other
	/// case the new value replaces it outright.
	/// </summary>
	void AddConditionActionNormal(ref Dictionary<long, InfluenceInfo> list, DamageActionInfo info, bool isdefault)
	{
		float adjustvalue = info.m_Value;
		PassivePercentageProperty ppProperty = PassivePercentageTable.GetPassiveList (info);

		if(list.ContainsKey(info.KEY) && ppProperty != null) {
			var buffInfo = list [info.KEY];
			if (buffInfo.myPassive == info.m_passiveType) {
				float valueAddPercent = buffInfo.AdjustValue + info.m_Value * (ppProperty.Percentage / 100f);
				if (valueAddPercent > ppProperty.ValueMax) {
					valueAddPercent = ppProperty.ValueMax;
				}

				if (valueAddPercent < ppProperty.ValueMin) {
					valueAddPercent = ppProperty.ValueMin;
				}

				adjustvalue = valueAddPercent;
			} else {
				if (System.Math.Abs (buffInfo.AdjustValue) > System.Math.Abs (info.m_Value)) {
					return;
				}
			}
		}

		var buff = GetInfluenceInfo(isdefault, info.Action, m_owner, adjustvalue, info.m_Time, info.m_TotalTime);

		if (buff == null) {
			return;
		}

		buff.DestValue = info.DestValue;
		buff.OptionValue = info.m_Option;
		buff.MyConditionState = this;
		buff.PropertyID = info.m_ID;
		buff.myPassive = info.m_passiveType;
		buff.CheckDirectionAction ();
		if (!isdefault)
			DamageSpriteObject = buff.SetUseText (info.m_TotalTime);

		long key = info.KEY;

		//间相同智能buff 共用 OTHER KEY
		if (info.m_passiveType == PassvieType.BUFF_CC ||
		    info.m_passiveType == PassvieType.DEBUFF_CC) {
			key = 32768;
		}

		// The old entry is Reset before removal so its effect is undone before the replacement is
		// stored.
		if (list.ContainsKey(key))
		{
			list[key].Reset();
			list.Remove(key);
		}

		list.Add(key, buff);

	}

	/// <summary>
	/// Reflection and bring-skill entries accumulate: a new value is added to the existing one
	/// under the same option key, so 5 then 3 gives 8. The owner's damage-action flag is set before
	/// the null check.
	/// </summary>
	void AddConditionOtherAction<T>(ref Dictionary<int, T> list, DamageActionInfo info, bool isdefault) where T : InfluenceInfo
	{
		m_owner.SetDamageAction(info.Action, isdefault);
		float adjustvalue = info.m_Value;
		if(list.ContainsKey(info.m_Option))
		{
			adjustvalue += list[info.m_Option].AdjustValue;
		}
		
		// The cast yields null when the factory builds a type other than T, and nothing is stored
		// in that case.
		T buff = GetInfluenceInfo(isdefault, info.Action, m_owner, adjustvalue, info.m_Time, info.m_TotalTime) as T;
		
		if(buff == null)
			return;

		buff.IsDefault = isdefault;

		buff.OptionValue = info.m_Option;
		
		buff.MyConditionState = this;

		buff.PropertyID = info.m_ID;
		
		buff.myPassive = info.m_passiveType;

		if (!isdefault)
			DamageSpriteObject = buff.SetUseText(info.m_TotalTime);
		
		if(list.ContainsKey(info.m_Option))
		{
			list.Remove(info.m_Option);
		}
		
		list.Add(info.m_Option, buff);
	}

	/// <summary>
	/// Applies the condition whose ID is each usable reflection entry's option key, with this owner
	/// as the caster and the given character as the target. Entries from both the timed and the
	/// default set are applied.
	/// </summary>
	public void ActionReflection(Character target)
	{
		foreach(var key in MyActionList.m_reflectionList.Keys)
		{
			if(!MyActionList.m_reflectionList[key].IsActionPossible())
				continue;
			
			CreateCondition(m_owner, target, key);
		}
		
		foreach(var key in MyDefaultAcitonList.m_reflectionList.Keys)
		{
			if(!MyDefaultAcitonList.m_reflectionList[key].IsActionPossible())
				continue;
			
			CreateCondition(m_owner, target, key);
		}
	}

	public void ActionBringSkill(Character target)
	{
		foreach(var key in MyActionList.m_bringskillList.Keys) {
			if(!MyActionList.m_bringskillList[key].IsActionPossible())
				continue;
			
			CreateCondition(m_owner, target, key);
		}
		
		foreach(var key in MyDefaultAcitonList.m_bringskillList.Keys)
		{
			if(!MyDefaultAcitonList.m_bringskillList[key].IsActionPossible())
				continue;
			
			CreateCondition(m_owner, target, key);
		}
	}

	ActionListInfo GetActionList(bool isdefault)
	{
		if (isdefault)
			return MyDefaultAcitonList;
		return MyActionList;
	}

	/// <summary>
	/// Only non-default entries trigger the effect-object check. The passive type, not the action,
	/// decides which of the three stores receives the entry.
	/// </summary>
	public void AddConditionAction(DamageActionInfo info, bool isdefault)
	{
		if(!isdefault)
			CheckConditionEffect(info.m_ID);

		if(info.m_passiveType == PassvieType.REFLECTION)
		{
			AddConditionOtherAction(ref GetActionList(isdefault).m_reflectionList, info, isdefault);
		}
		else if(info.m_passiveType == PassvieType.BRING)
		{
			AddConditionOtherAction(ref GetActionList(isdefault).m_bringskillList, info, isdefault);
		}
		else
		{
			AddConditionActionNormal(ref GetActionList(isdefault).m_actionList, info, isdefault);
		}
	}

	/// <summary>
	/// Collects the property IDs of all live timed entries, then creates an effect object for this
	/// property only when no live entry already uses its ID and no object is stored for it. It runs
	/// before the new entry is added.
	/// </summary>
	void AddConditionEffect(DamageConditionProperty property)
	{
		m_findeffectList.Clear();
		foreach(long key in MyActionList.m_actionList.Keys)
		{
			if(m_findeffectList.Exists(x=>x==MyActionList.m_actionList[key].PropertyID))
				continue;
			m_findeffectList.Add(MyActionList.m_actionList[key].PropertyID);
		}

		foreach(var key in MyActionList.m_reflectionList.Keys)
		{
			if(m_findeffectList.Exists(x=>x==MyActionList.m_reflectionList[key].PropertyID))
				continue;
			m_findeffectList.Add(MyActionList.m_reflectionList[key].PropertyID);
		}

		foreach(var key in MyActionList.m_bringskillList.Keys)
		{
			if(m_findeffectList.Exists(x=>x==MyActionList.m_bringskillList[key].PropertyID))
				continue;
			m_findeffectList.Add(MyActionList.m_bringskillList[key].PropertyID);
		}

		if(m_findeffectList.Exists(x=>x==property.ID))
			return;
		if(!m_effectObjectList.ContainsKey(property.ID))
			m_effectObjectList.Add(property.ID, DamageConditionEffect(property.m_prefabName, property.m_Pos));
		
	}
	
	/// <summary>
	/// Returns the existing component on the owner's GameObject, or adds one; it does not set
	/// m_owner.
	/// </summary>
	static public DamageConditonState CreateCondition(Character owner)
	{
		var obj = owner.gameObject;
		
		var condition = obj.GetComponent<DamageConditonState>();
		if(condition == null)
		{
			condition = obj.AddComponent<DamageConditonState>();
		}
		
		return condition;
	}

	/// <summary>
	/// Returns null for ID -1 or an ID missing from the table. Otherwise it reuses or adds the
	/// component on the owner and applies every action of the property through Init.
	/// </summary>
	static public DamageConditonState CreateCondition(Character owner, Character target, int damagetcondtionID)
	{
		if(damagetcondtionID == -1)
			return null;
		
		var property = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(damagetcondtionID);
		if(property == null)
			return null;

		var obj = owner.gameObject;
		
		var condition = obj.GetComponent<DamageConditonState>();
		if(condition == null)
		{
			condition = obj.AddComponent<DamageConditonState>();
		}
		condition.Init(owner, target, property);
		return condition;
	}

	/// <summary>
	/// True when either entry set holds an entry under this single fixed key.
	/// </summary>
	public bool CheckUnbeatable()
	{
		long key = 1L << 32 | 16;
		if (MyActionList.m_actionList.ContainsKey (key) ||
			MyDefaultAcitonList.m_actionList.ContainsKey(key))
			return true;
		return false;
	}

	/// <summary>
	/// Default conditions target their own owner and bypass the debuff-resist roll.
	/// </summary>
	public void InitDefault(Character owner, DamageConditionProperty property)
	{
		m_owner = owner;
		CheckConditionAction(property, owner, true);
	}

	public void Init(Character owner, Character target, DamageConditionProperty property)
	{
		m_owner = owner;
		CheckConditionAction(property, target, false);
	}


	/// <summary>
	/// Guards run in order: null target, the action's own possibility check, a dead target, the
	/// debuff-resist roll, then the skill use condition. For HP_RATE, DestValue is taken from this
	/// component's owner's max HP, not the target's. A target other than the owner gets its own
	/// component, whose m_owner is set before the entry is added there.
	/// </summary>
	void AddConditionAction(DamageActionInfo info, Character target, bool isdefault)
	{
		if (target == null) {
			return;
		}
		if (!info.IsActionPossible())
			return;
		if (target.IsDead) {
			return;
		}
		if (!CheckActionCondition (info, target, isdefault))
			return;

		if (!SkillTable.CheckCondition (info.UseCondition, info.UseConditionValue, target))
			return;

		info.DestValue = GetDestValue(info.Action);
		if(target == m_owner)
		{
			AddConditionAction (info, isdefault);
		}
		else
		{
			var condition = CreateCondition(target);
			condition.m_owner = target;
			condition.AddConditionAction(info, isdefault);
		}
	}

	int GetDestValue(DamageAction action)
	{
		switch (action) {
		case DamageAction.HP_RATE:
		return m_owner.CharacterMaxHP;
		}
		return 0;
	}

	/// <summary>
	/// Default entries and anything other than DEBUFF or DEBUFF_CC always pass. A debuff fails on a
	/// target without Property, and otherwise lands only when the random roll against the target's
	/// DebuffResistRate returns false.
	/// </summary>
	bool CheckActionCondition(DamageActionInfo info, Character target, bool isdefault)
	{
		if (isdefault)
			return true;
		if (info.m_passiveType != PassvieType.DEBUFF
		   && info.m_passiveType != PassvieType.DEBUFF_CC)
			return true;

		if(target.Property == null) //compare 对象有可能为 null
			return false;

		return !GameUtil.GetRamdom(target.Property.DebuffResistRate);
	}

	/// <summary>
	/// BUFF and BUFF_CC actions are redirected to the owner, whatever target was passed; target
	/// kinds other than the five listed are ignored.
	/// </summary>
	void CheckConditionAction(DamageConditionProperty property, Character currenttarget, bool isdefault)
	{
		foreach(var action in property.ActionInfoList)
		{
			Character target = currenttarget;
			if(action.m_passiveType == PassvieType.BUFF
			   || action.m_passiveType == PassvieType.BUFF_CC)
			{
				target = m_owner;
			}

			if(action.m_Target == DamageTarget.SELF)
			{
				AddConditionActionSelf(action, target, isdefault);
			}
			else if(action.m_Target == DamageTarget.PARTY)
			{
				AddConditonActionParty(action, target, isdefault);
			}
			else if(action.m_Target == DamageTarget.TARGET)
			{
				AddConditonActionTarget(action, target, isdefault);
			}
			else if(action.m_Target == DamageTarget.LOWEST)
			{
				AddConditonActionHighLow(action, target, isdefault, false);
			}
			else if(action.m_Target == DamageTarget.HIGHEST)
			{
				AddConditonActionHighLow(action, target, isdefault, true);
			}
		}
	}

	void AddConditionActionSelf(DamageActionInfo info, Character target, bool isdefault)
	{
		AddConditionAction(info, target, isdefault);
	}

	/// <summary>
	/// Only candidates from the target's side that satisfy the use condition are considered; an
	/// empty candidate set applies nothing.
	/// </summary>
	void AddConditonActionHighLow(DamageActionInfo info, Character target, bool isdefault, bool ishigh)
	{
		var list = GetCharacterList(target);
		if(list == null || list.Count <= 0)
			return;
		var checklist = list.FindAll(x => {
			return SkillTable.CheckCondition(info.UseCondition, info.UseConditionValue, x);
		});

		if(checklist.Count <= 0)
			return;

		// With an HP condition the list is sorted by ascending HP: LOWEST takes the lowest-HP
		// entry and HIGHEST the highest. Any other condition picks at random.
		if(info.UseCondition == SKILL_USE_CONDITION.HP)
		{
			checklist.Sort((x,y) => x.HP.CompareTo(y.HP));
			if(!ishigh)
			{
				target = checklist[0];
			}
			else
			{
				int value = checklist.Count - 1;
				target = checklist[value];
			}
		}
		else
		{
			int value = UnityEngine.Random.Range(0, checklist.Count);
			target = checklist[value];
		}

		AddConditionAction(info, target, isdefault);
	}
	
	/// <summary>
	/// In quest mode the list is the friendly list when it contains the target, otherwise the
	/// target's AI near-team list. Elsewhere it returns null unless the current game state is
	/// PvpKillState. In that state it picks my team for heroes, my-team members and their pets, and
	/// the other team for everyone else, leaving out spawned pets.
	/// </summary>
	public static List<Character> GetCharacterList(Character target)
	{
		List<Character> list = null;
		if(WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
		{
			if(WorldManager.Instance.Friendly.Contains(target))
				list = WorldManager.Instance.Friendly;
			else
				list = target.AICombat.NearTeamList;
		}
		else
		{
			PvpKillState pvpKillState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as PvpKillState;
			if(pvpKillState == null)
				return null;
			Dictionary<Character, Vector3> teamDic = null;
			
			if (target.Hero || pvpKillState.IsMyTeam(target)  || (target.IsPet && pvpKillState.IsMyTeam(target.PetOwner)))
			{
				teamDic = pvpKillState.MyTeam;
			}
			else
			{
				teamDic = pvpKillState.TheirTeam;
			}
			
			list = new List<Character>();
			foreach (Character character in teamDic.Keys)
			{
				if (character.SpawnPet) 
					continue;
				
				list.Add(character);
			}
		}
		return list;
	}

	/// <summary>
	/// Applies the action to one character chosen uniformly at random from the target's side among
	/// those passing the use condition.
	/// </summary>
	void AddConditonActionTarget(DamageActionInfo info, Character target, bool isdefault)
	{
		var list = GetCharacterList(target);
		if(list == null || list.Count <= 0)
			return;
		var checklist = list.FindAll(x => {
			return SkillTable.CheckCondition(info.UseCondition, info.UseConditionValue, x);
		});
		if(checklist.Count <= 0)
			return;

		int value = UnityEngine.Random.Range (0, checklist.Count);
		target = checklist [value];

		AddConditionAction (info, target, isdefault);
	}

	/// <summary>
	/// The target itself is processed first, then every other ally. In quest mode these come from
	/// the friendly list (skipping spawned pets) or the near-team list. In PvP kill mode they come
	/// from the target's team dictionary. Any other mode applies nothing, not even to the target.
	/// </summary>
	void AddConditonActionParty(DamageActionInfo info, Character target, bool isdefault)
	{
		if (WorldManager.Instance.IsBattleField (WorldManager.BattleMod.BattleMod_Quest)) {
			AddConditionAction (info, target, isdefault);
			if(WorldManager.Instance.Friendly.Contains(target)){
				foreach(var other in WorldManager.Instance.Friendly)
				{
					if (other.IsSpawnPet) 
						continue;
					if(other == target)
						continue;
					AddConditionAction(info, other, isdefault);
				}
			}else{
				AddConditionActionNearTeam(info, target, isdefault);
			}
		} else if (WorldManager.Instance.IsBattleField (WorldManager.BattleMod.BattleMod_PVPKillState)) {
			PvpKillState pvpKillState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as PvpKillState;
			if(pvpKillState == null)
				return;
			AddConditionAction (info, target, isdefault);
			Dictionary<Character, Vector3> teamDic = null;
			if (target.Hero || pvpKillState.IsMyTeam(target)  || (target.IsPet && pvpKillState.IsMyTeam(target.PetOwner)))
			{
				teamDic = pvpKillState.MyTeam;
			}
			else
			{
				teamDic = pvpKillState.TheirTeam;
			}

			foreach (Character character in teamDic.Keys)
			{
				if (character.SpawnPet || character == target) 
					continue;
				AddConditionAction (info, character, isdefault);
			}
		}
	}

	void AddConditionActionNearTeam(DamageActionInfo info, Character target, bool isdefault)
	{
		if (target.AICombat == null)
			return;
		if (target.AICombat.NearTeamList == null || target.AICombat.NearTeamList.Count <= 0)
			return;

		foreach (Character c in target.AICombat.NearTeamList) {
			AddConditionAction (info, c, isdefault);
		}
	}

	/// <summary>
	/// A zero ID adds no effect object.
	/// </summary>
	void CheckConditionEffect(int id)
	{
		DamageConditionProperty property = Table<DamageConditionTable, DamageConditionProperty>.GetProperty(id);
		if(id == 0)
			return;

		AddConditionEffect (property);
	}

	/// <summary>
	/// Order matters: the scratch lists are cleared, all entry updates record the property IDs
	/// still alive, and only then does DeleteEffect remove effect objects for IDs not recorded.
	/// Bring-skill and reflection entries in the default set are not ticked here.
	/// </summary>
	void LateUpdate()
	{
		if(WorldManager.Instance.StopFight)
			return;

		m_findeffectList.Clear();
		deleteeffectList.Clear ();
		UpdateAction(ref MyActionList);
		UpdateAction(ref MyDefaultAcitonList);
		UpdateOtherAction(ref MyActionList.m_reflectionList, DamageAction.REFLECTION);
		UpdateOtherAction(ref MyActionList.m_bringskillList, DamageAction.BRING);
		DeleteEffect ();
	}

	List<int> deleteeffectList = new List<int>();
	/// <summary>
	/// Keys are gathered first and destroyed afterwards because the dictionary cannot be modified
	/// while its keys are being enumerated.
	/// </summary>
	void DeleteEffect()
	{
		if (m_effectObjectList == null || m_effectObjectList.Count < 0) {
			return;
		}
		foreach(var key in m_effectObjectList.Keys)
		{
			if(m_findeffectList.Exists(x=>x==key))
				continue;
			deleteeffectList.Add(key);
		}

		foreach(var key in deleteeffectList)
		{
			Destroy(m_effectObjectList[key]);
			m_effectObjectList[key] = null;
			m_effectObjectList.Remove(key);
		}
	}

	List<int> delectreflectionList = new List<int>();
	/// <summary>
	/// Expired entries, whether one-shot or past total time, are removed after enumeration. Others
	/// keep their effect alive. When the store is empty the owner's damage-action flag is cleared,
	/// and this repeats every frame while it stays empty.
	/// </summary>
	void UpdateOtherAction<T>(ref Dictionary<int, T> list, DamageAction removeaction) where T : InfluenceInfo
	{
		delectreflectionList.Clear ();
		foreach (int key in list.Keys) {
			InfluenceInfo info = list [key];
			CheckTIME t = info.CheckTime (Time.deltaTime);
			switch (t) {
			case CheckTIME.OneTime:
				{
					delectreflectionList.Add (key);
				}
				break;
			case CheckTIME.TimeCycle:
				{
					if (!m_findeffectList.Exists (x => x == info.PropertyID))
						m_findeffectList.Add (info.PropertyID);
				}
				break;
			case CheckTIME.TotalTime:
				{
					delectreflectionList.Add (key);
				}
				break;
			default:
				{
					if (!m_findeffectList.Exists (x => x == info.PropertyID))
						m_findeffectList.Add (info.PropertyID);
				}
				break;
			}
		}
		
		foreach(var key in delectreflectionList)
		{
			if(list.ContainsKey(key))
			{
				list.Remove(key);
			}
		}

		if(list.Count <= 0)
		{
			m_owner.RemoveDamageAction(removeaction);
		}
	}
	List<long> deleteConditionList = new List<long>();
	/// <summary>
	/// TimeCycle entries only keep their effect alive this frame. TotalTime entries are reset and
	/// removed. OneTime entries still run Action once, then Reset, and are removed. Every other
	/// result runs Action each frame.
	/// </summary>
	void UpdateAction(ref ActionListInfo list)
	{
		deleteConditionList.Clear();
		foreach(long key in list.m_actionList.Keys)
		{
			InfluenceInfo info = list.m_actionList[key];
			CheckTIME t = info.CheckTime(Time.deltaTime);
			if(t == CheckTIME.OneTime)
			{
				deleteConditionList.Add(key);
			}
			else if(t == CheckTIME.TimeCycle)
			{
				if(!m_findeffectList.Exists(x=>x==info.PropertyID))
					m_findeffectList.Add(info.PropertyID);

				continue;
			}
			else if(t == CheckTIME.TotalTime)
			{
				info.Reset();
				deleteConditionList.Add(key);
				continue;
			}
			
			info.Action();
			if(t == CheckTIME.OneTime)
			{
				info.Reset();
			}
			if(!m_findeffectList.Exists(x=>x==info.PropertyID))
				m_findeffectList.Add(info.PropertyID);
		}
		
		foreach(var key in deleteConditionList)
		{
			if(list.m_actionList.ContainsKey(key))
			{
				list.m_actionList.Remove(key);
			}
		}
	}

	/// <summary>
	/// Destroys all effect objects, resets the owner's damage actions, and removes the use-text
	/// sprite.
	/// </summary>
	public void OnDestroy()
	{
		foreach(var obj in m_effectObjectList.Values)
		{
			if(obj == null)
				continue;
			Destroy(obj);
		}

		if(m_owner != null)
			m_owner.ResetDamageAction();

		DestroyDamageSprite ();
	}

	/// <summary>
	/// Returns null when the owner has no skinned mesh or the prefab cannot be generated. Local
	/// position and scale are captured before reparenting and written back afterwards, since
	/// setting the parent keeps world space. A height flag of 1 raises the local z to the owner's
	/// collider height, which must be a CapsuleCollider or the cast throws.
	/// </summary>
	GameObject DamageConditionEffect(string effect, int isheight)
	{
		if (m_owner.SkinMeshRenderer == null)
			return null;
		GameObject obj = GameObjGenerator.Instance.GenerateDamageConditionObject(effect);
		if(obj == null)
			return null;

		var localpossave = obj.transform.localPosition; 
		if(isheight == 1)
			localpossave.z = ((CapsuleCollider)m_owner.collider).height;
		var scale = obj.transform.localScale;
		obj.transform.parent = m_owner.SkinMeshRenderer.transform;
		obj.transform.localScale = scale;
		obj.transform.localPosition = localpossave;

		return obj;
	}		

	/// <summary>
	/// Shortens every timed entry's TotalTime by one.
	/// </summary>
	void QuickTime()
	{		
		foreach(long key in MyActionList.m_actionList.Keys)
		{
			MyActionList.m_actionList[key].TotalTime--;
		}
	}

	/// <summary>
	/// Looks up only the timed set, by the action's KEY.
	/// </summary>
	public InfluenceInfo GetBuff(DamageActionInfo action)
	{
		if (!MyActionList.m_actionList.ContainsKey (action.KEY))
			return null;
		return MyActionList.m_actionList [action.KEY];
	}

	/// <summary>
	/// Zeroing TotalTime leaves removal to the next per-frame time check; DEBUFF_CC entries are not
	/// affected.
	/// </summary>
	public void DebuffClear(DamageActionInfo action)
	{
		if (!MyActionList.m_actionList.ContainsKey (action.KEY))
			return;
		var a = MyActionList.m_actionList[action.KEY];
		if (a.myPassive != PassvieType.DEBUFF)
			return;
		a.TotalTime = 0;
	}

	public void DebuffClear()
	{
		foreach(long key in MyActionList.m_actionList.Keys)
		{
			var a = MyActionList.m_actionList[key];
			if(a.myPassive != PassvieType.DEBUFF)
				continue;
			a.TotalTime = 0;
		}
	}

	/// <summary>
	/// Only plain BUFF entries are cut short; BUFF_CC entries are not.
	/// </summary>
	public void BuffClear()
	{
		foreach(long key in MyActionList.m_actionList.Keys)
		{
			var a = MyActionList.m_actionList[key];
			if(a.myPassive != PassvieType.BUFF)
				continue;
			a.TotalTime = 0;
		}
	}

	/// <summary>
	/// Runs every timed entry immediately, resetting those whose total time has elapsed and queuing
	/// their keys in deleteConditionList.
	/// </summary>
	public void BuffAction()
	{
		foreach(long key in MyActionList.m_actionList.Keys)
		{
			InfluenceInfo info = MyActionList.m_actionList[key];
			CheckTIME t = info.CheckTime(Time.deltaTime);
			if(t == CheckTIME.TotalTime)
			{
				info.Reset();
				deleteConditionList.Add(key);
			}
			else
			{
				info.Action();	
			}
		}
	}

	/// <summary>
	/// Checks the timed set only; default entries are not counted.
	/// </summary>
	public bool IsHaveBuff()
	{
		foreach(long key in MyActionList.m_actionList.Keys)
		{
			var a = MyActionList.m_actionList[key];
			if(a.myPassive == PassvieType.BUFF || a.myPassive == PassvieType.BUFF_CC)
				return true;
		}
		return false;
	}

	public bool IsHaveDeBuff()
	{
		foreach(long key in MyActionList.m_actionList.Keys)
		{
			var a = MyActionList.m_actionList[key];
			if(a.myPassive == PassvieType.DEBUFF || a.myPassive == PassvieType.DEBUFF_CC)
				return true;
		}
		return false;
	}
}
