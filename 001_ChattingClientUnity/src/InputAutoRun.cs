/*
 * Handles input while the target auto-runs. After the first mouse release in this state, dragging
 * sideways turns the target around its Y axis. A release over the target's own collider on
 * CharacterLayer switches the machine back to the Input state and sends EnableDefaultState to the
 * target. The machine also switches back as soon as the target's RunState component is disabled.
 * Enter must run first, since it caches that RunState.
 */
using UnityEngine;

public class InputAutoRun : InputState {

	private RunState targetrunstate;
	private Vector3 oldmousePt;
	private bool readyrotate;

	void Awake ()
	{
		Statetype = InputStateType.Autorun;
	}
	public override void Enter ()
	{
		targetrunstate = Owner.Target.GetComponent<RunState>();
		oldmousePt = Input.mousePosition;
		readyrotate = false;
	}

	public override void Exit ()
	{
	}

	void Update()
	{
		if( Owner.Target == null || Owner.Target.Hero == false )
			return;

			
		if( readyrotate && Input.GetMouseButtonDown(0) )
			oldmousePt = Input.mousePosition;

		

		if( readyrotate && Input.GetMouseButton(0) )
		{
			// Moving the mouse 10 pixels right turns the target by +5 degrees, since the pixel
			// difference is scaled by 0.5.
			float angley = -(oldmousePt.x - Input.mousePosition.x) * 0.5f;
			Owner.Target.transform.Rotate(new Vector3(0, angley,0));
		}
		oldmousePt = Input.mousePosition;

		
			
		if( Input.GetMouseButtonUp(0) )
		{
			readyrotate = true;
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			if( Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("CharacterLayer")) )
			{
				if( Owner.Target.gameObject == hit.collider.gameObject )
				{
					Machine.EnableState(InputStateType.Input);
					Owner.Target.SendMessage("EnableDefaultState", StateGroupType.Character, SendMessageOptions.DontRequireReceiver);
				}
			}
		}

		if( !targetrunstate.enabled )
			Machine.EnableState(InputStateType.Input);
	}
}
