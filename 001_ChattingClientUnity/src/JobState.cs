/*
 * On entry it needs a character picked by mouse input, otherwise it returns to the default state;
 * it then copies the main camera into an inactive backup camera, plays stand and clears the
 * target.
 */
using UnityEngine;

public class JobState : CharacterState {
	
	private GameObject backupcamera;
	public JobState(){
		
	}
	// Use this for initialization
	void Awake () {
		Statetype = StateType.jobstate;
		
	}
	
	public override void Exit() {
		MouseInput.Instance.collider.enabled = true;
	}
	
	public override void Enter ()
	{
		Character character = MouseInput.Instance.InputState.PickObj;
		if(character == null){
			DefaultState();
			return;
		}
		
		// The backup camera object is created on the first entry only and reused afterwards.
		if(backupcamera == null){
			backupcamera = new GameObject("backupcamera");
			backupcamera.AddComponent<Camera>();
		}

		backupcamera.camera.CopyFrom(Camera.main);
		backupcamera.transform.position = Camera.main.transform.parent.position;
		backupcamera.transform.rotation = Camera.main.transform.rotation;
		backupcamera.SetActive(false);
		
		AnimationPlay(Owner.Property.AnimName, AnimStateName.stand);
		Owner.Target = null;
	}
}
