/*
 * A buff skill slot that adds its own usage checks and a gem cost. CheckSKillCondition returns
 * NOT_NOW for temporary blocks (fight stopped, cooldown, mid-skill, too few gems) and NOT_USE for
 * lasting ones. When the base click succeeds and the skill has a buff type, it spawns a buff shape
 * through the owner's animation callback and sends a consume-item request.
 */
using UnityEngine;

public class UIIconBuffSkillSlot : UIIconSkillSlot
{
	private uint m_useGem;
	private uint m_slotNumber;

	public uint UseGem
	{
		get { return m_useGem; }
		set { m_useGem = value; }
	}

	public uint SlotNumber
	{
		get { return m_slotNumber; }
		set { m_slotNumber = value; }
	}
	
	protected override Check_SKill_Condition CheckSKillCondition()
	{
		if( WorldManager.Instance.StopFight )
			return Check_SKill_Condition.NOT_NOW;
		
		if( owner == null )
			return Check_SKill_Condition.NOT_USE;
		
		if( m_CoolTimeShade.enabled ) {
			return Check_SKill_Condition.NOT_NOW;
		}
		
		// A dead owner skips the mid-skill check.
		if( !owner.IsDead )
			if( owner.InSkill ) {
				return Check_SKill_Condition.NOT_NOW;
			}
		
		if( skillproperty == null )
			return Check_SKill_Condition.NOT_USE;

        if (owner.Target != null && owner.Target.IsNPC) {
            return Check_SKill_Condition.NOT_USE;
        }
		
		if( m_oldskillProperty != null )
			return Check_SKill_Condition.NOT_USE;
	
		int costVal;

		// Slot 0 uses SKILL_COST_1 and every other slot number uses SKILL_COST_2.
		if (SlotNumber == 0)
		{
			costVal = (int)PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.SKILL_COST_1);
		}
		else
		{
			costVal = (int)PetBattleVariableTable.GetGrobalVariable(PetBattleVariableTable.ValueType.SKILL_COST_2);
		}

		PKT_GetUserInfoResult info = cPacketManager.Instance.GetUserInfoResult();
		// With a cost of 50 and 30 gems the result is NOT_NOW; with 50 or more gems the checks
		// pass.
		if ((long)info.Gem < costVal)
			return Check_SKill_Condition.NOT_NOW;

		return Check_SKill_Condition.NOW_USE;
	}
	
	/// <summary>
	/// 액션 실행 부분 구현.
	/// </summary>
	/// <returns></returns>
	protected override bool ActionDoClick()
	{
		if( base.ActionDoClick() )
		{
			// A buff type of zero skips the spawn and the request but still counts as a successful
			// click.
			if ((int)m_skillproperty.bufftype != 0)
			{
				// buffspawner
				AnimationCallback animCallback = owner.GetComponentInChildren<AnimationCallback>();
				animCallback.gameObject.SendMessage("SpawnTriShape", "buff");

                // The item type follows the slot the same way the cost does: slot 0 sends 40, and
                // other slots send 41.
                object[] skillObjects ={ (PKT_ConsumeItemResult.e_ItemType)(SlotNumber == 0 ? 40 : 41) };
				cLinkManager.Instance.SendConsumeItem(skillObjects);
			}
			return true;
		}
		
		return false;
	}
}
