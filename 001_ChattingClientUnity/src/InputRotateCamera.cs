/*
 * Turns horizontal touch drags into camera yaw while this input state is active, and hands control
 * back to the Input state once every touch has ended or been cancelled.
 */
using UnityEngine;

public class InputRotateCamera : InputState
{
    private Vector3 oldmousePt;
    private bool readyautorun;

    void Awake()
    {
        Statetype = InputStateType.Rotatecam;
    }

    public override void Enter()
    {
        readyautorun = false;
        oldmousePt = Input.mousePosition;
    }
    public override void Exit()
    {

    }

    void Update()
    {
        if (Owner.Target == null)
            return;
		
		int touchCount = 0;
		float deltaX = 0f;
		// deltaX keeps the horizontal delta with the largest magnitude among all touches, sign
		// included; for example, deltas of 3 and -7 give -7.
		foreach (Touch t in Input.touches)
		{
			if(Mathf.Abs(t.deltaPosition.x) > Mathf.Abs(deltaX))
				deltaX = t.deltaPosition.x;
			
			if(t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
			{
				++touchCount;
			}
		}
		
		if(deltaX != 0f)
		{
            if ( readyautorun)
            {
                Ray terrainRay;
                Vector3 terrainpos;

                terrainRay = Camera.main.ScreenPointToRay(oldmousePt);
                if (WorldManager.Instance.PickTerrain(terrainRay, out terrainpos) == false) return;

                terrainRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                Vector3 tmptargetpos;
                if (WorldManager.Instance.PickTerrain(terrainRay, out tmptargetpos) == false) return;

	                // The direction between the two terrain picks is stretched to 100 units from
	                // the earlier pick, so the character runs on along the drag line.
	                Vector3 targetdir = (tmptargetpos - terrainpos);
	                tmptargetpos = terrainpos + (targetdir.normalized * 100f);

	                 Owner.Target.MoveMachine.Gotoposition(tmptargetpos);

                    Machine.EnableState(InputStateType.Autorun);
                    return;
            }
            else
            {
                // The pixel delta is added straight to the current rotation as the new target; for
                // example, 120 plus a 5-pixel drag sets 125.
                Owner.tarcamerarotation = Owner.curcamerarotation + deltaX;
            }
		}
		
		if(touchCount == 0)
		{
			Machine.EnableState(InputStateType.Input);
		}
		
		
		// oldmousePt is refreshed every frame, so the autorun branch compares consecutive frames.
		oldmousePt = Input.mousePosition;

	
    }

} // end of class
