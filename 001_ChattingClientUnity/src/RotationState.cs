/*
 * Turns the owner about the vertical axis toward a character or a direction. OnRotate stores the
 * signed angle and its size as a remaining budget. Each Update SmoothDamps a step toward that
 * angle, applies it and subtracts it until the budget is spent and the component disables itself.
 * Characters that cannot move are not turned.
 */
using UnityEngine;

public class RotationState : CharacterState {
	public float totalrotation = 0;
	
	public float rotatevelocity = float.MaxValue;
	
	public float rotation = 0;
	public float targetrotation = 0;
	
	public RotationState() {}
	void Awake(){
		Statetype = StateType.rotatestate;
	}
	
	public override void Exit() {
		
	}
	
	public override void Enter ()
	{
	}

	// Update is called once per frame
	void Update () {
		if(Owner.IsDontMoveCharacter())
			return;
		rotation = Mathf.SmoothDamp(0, targetrotation, ref rotatevelocity, 0.1f);
		// NaN steps are skipped without rotating.
		if(float.IsNaN(rotation))return;
		
		Owner.MyTransform.Rotate(0, rotation, 0);
			
		totalrotation -= Mathf.Abs(rotation);
		if(totalrotation <= 0){
			enabled = false;
		}
	}
	
	public void OnRotate(Character target){
		if(target==null)return;
		if(target == Owner) return; 
		
		Vector3 temppos = base.rigidbody.transform.position;
		Vector3 localtarget = target.transform.position - temppos;
		// Height difference is dropped so the turn stays horizontal.
		localtarget.y = 0;
		localtarget.Normalize();

		targetrotation = totalrotation = GameUtil.AngleAroundAxis(this.transform.forward, localtarget, Vector3.up);
		totalrotation = Mathf.Abs(totalrotation);
	}
	
	public void OnRotate(Vector3 toward){
		targetrotation = totalrotation = GameUtil.AngleAroundAxis(Owner.MyTransform.forward, toward, Vector3.up);
		totalrotation = Mathf.Abs(totalrotation);
	}
}
