/*
 * Lets the player aim a skill at the ground using the cursor mark that InputInput creates. Enter
 * places that mark in front of the hero, loops its idle animation and turns AI combat off. Each
 * drag moves the mark to the terrain under a point 60 pixels left of the pointer. A click on an
 * enemy or NPC cancels the aim. A click on ground spawns a target Character there and notifies
 * callbackobj. Exit hides the mark and turns AI combat back on.
 */
using UnityEngine;

public class InputSkillMark : InputState
{
    public GameObject callbackobj;

    void Awake()
    {
        Statetype = InputStateType.Skill;
    }

    public override void Enter()
    {
        // The mark starts 1.2 units along the hero's facing and is lifted 0.1 above that point.
        Vector3 viewpos = Owner.Target.MyTransform.position + Owner.Target.MyTransform.forward * 1.2f;

        InputInput.cursormarkobj.animation["idle"].wrapMode = WrapMode.Loop;
        InputInput.cursormarkobj.animation.Play("idle");

        InputInput.cursormarkobj.transform.position = new Vector3(viewpos.x, viewpos.y + 0.1f, viewpos.z);
        GameUtil.EnableRender(InputInput.cursormarkobj, true);
        
        Owner.Target.AICombat.enabled = false;
    }

    public override void Exit()
    {
        GameUtil.EnableRender(InputInput.cursormarkobj, false);
        // The mark is hidden before these checks, so it disappears even when Owner or its target
        // is already gone.
        if(Owner == null || Owner.Target == null)
            return;

        Owner.Target.AICombat.enabled = true;
    }

    void OnDrag(Vector2 delta)
    {

       	if(enabled == false)
			return;

        Vector3 mousepoint = Input.mousePosition;

        // OnClick uses the same 60-pixel offset, so the spawned target lands where the mark was
        // last shown.
        mousepoint += new Vector3(-60f, 0f, 0f);
        Ray ray = Owner.BaseCameara.ScreenPointToRay(mousepoint);
        Vector3 pickpoint;

        WorldManager.Instance.PickTerrain(ray, out pickpoint);
		
        InputInput.cursormarkobj.transform.position = new Vector3(pickpoint.x, pickpoint.y + 0.1f, pickpoint.z);
        
    }

    void OnClick()
    {

        if(enabled == false)
            return;

        if (Owner.Target == null || Owner.Target.Hero == false)
            return;



        RaycastHit hit;
        Ray ray = Owner.BaseCameara.ScreenPointToRay(Input.mousePosition);

        // Clicking an enemy or NPC drops the queued skill and returns control to the Input state
        // without spawning anything.
        if (Physics.Raycast(ray, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("EnemyLayer") | 1 << LayerMask.NameToLayer("NPCPickLayer")))
        {
            //도중에 타겟이 바뀔수 있으니
            Owner.Target.EmptySkill();
            Machine.EnableState(InputStateType.Input);
            return;
        }


        // A ground click builds a new Character flagged IsSpawnTarget with 10 max HP. It becomes
        // the hero's target and is placed at the picked terrain point.
        GameObject spawntarget = new GameObject("spawntarget");

        Character targetcharacter = spawntarget.AddComponent<Character>();
        targetcharacter.IsSpawnTarget = true;
        spawntarget.AddComponent<Effect_Eventkeys>();

        Owner.Target.Target = targetcharacter;
        targetcharacter.MaxHP = 10;

        Vector3 mousepoint = Input.mousePosition;

        mousepoint += new Vector3(-60f, 0f, 0f);
        ray = Owner.BaseCameara.ScreenPointToRay(mousepoint);
        Vector3 viewpos;
        
        WorldManager.Instance.PickTerrain(ray, out viewpos);
        targetcharacter.transform.localPosition = viewpos;
        // DoClick is sent only after the target is placed. The input state then falls back to its
        // default, and the hero's AI group does the same.
        callbackobj.SendMessage("DoClick", SendMessageOptions.DontRequireReceiver);

        DefaultState();

        Owner.Target.Machine.EnableDefaultState(StateGroupType.AI);
    }
} // end of class
