/*
 * Walks a character back to a home point and returns it to its default states once it arrives.
 * Enter picks the point: the PvP respawn position on a PvP kill battlefield, otherwise the
 * position of the spawn entry owned by this character. It then orders the move and starts
 * CheckTargetDistance, which sets m_targetArrive within 2 units, and Update polls that flag each
 * frame. Exit stops the coroutine so the distance check does not keep running after the state
 * ends.
 */
using System.Collections;
using UnityEngine;

public class AIReturnBackState : AIState
{
    private Vector3 m_returnbackTarget;

    private Character m_Owner;

    private bool m_targetArrive;

    public AIReturnBackState()
    {
        this.Statetype = StateType.AI_ReturnBack;
    }

    public override void Exit()
    {
        base.StopAllCoroutines();
    }

    public override void Enter()
    {
        this.m_Owner = this.Machine.Owner;
        this.m_Owner.Target = null;
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_PVPKillState))
        {
            PvpKillState pvpKillState = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as PvpKillState;
            if (pvpKillState != null)
            {
                // If the PvP state is missing, the target keeps whatever value the field held
                // before.
                pvpKillState.GetRespawnPosition(this.m_Owner, ref this.m_returnbackTarget);
            }
        }
        else
        {
            Monster monster = WorldManager.Instance.Mobpos.Monsters.Find((Monster rhs) => rhs.ownercharacter == this.Machine.Owner);
            this.m_returnbackTarget = monster.position;
        }
        this.m_Owner.MoveMachine.GotopositionReserv(this.m_returnbackTarget);
        this.m_targetArrive = false;
        base.StartCoroutine(this.CheckTargetDistance(0.5f));
    }

    private IEnumerator CheckTargetDistance(float time)
    {
        yield return new WaitForSeconds(time);
        // Runs after the delay passed from Enter, then retests every 0.1 s until the owner is
        // within 2 units.
        while ((this.m_Owner.transform.position - this.m_returnbackTarget).magnitude > 2f)
        {
            yield return new WaitForSeconds(0.1f);
        }
        this.m_targetArrive = true;
    }

    private void Update()
    {
        if (!this.m_targetArrive)
        {
            return;
        }
        this.DefaultState();
        this.m_Owner.Machine.EnableDefaultState(StateGroupType.Character);
        this.m_Owner.AICombat.ResearchAttackList();
    }

    public override void OnMessage(State state, StateMessage message)
    {
        if (state.Statetype == StateType.run && message == StateMessage.EndState)
        {
            this.DefaultState();
            return;
        }
    }
}
