/*
 * Plays a spawn entrance with colliders and movement turned off. If the character has a "_create"
 * clip, it runs for that clip's length; otherwise an ObjectFader fades the object in. Update
 * returns to the default state when the clip time passes or the fader component is gone, and Exit
 * re-enables the colliders.
 */
using UnityEngine;

public class RespawnState : CharacterState {
	
	private int respawntype;// = 0 : animation, else : effect
	private bool rendersetting;
	private float spawnlength;
	
	//spawn or respawn animation
	public RespawnState(){
		m_isDefault = false;
		Statetype = StateType.respawn;
		StateGroupType = global::StateGroupType.Character;
	}
	
	public override void Exit() {
		collider.enabled = true;
		Owner.AICombat.collider.enabled = true;
	}
	
	public override void Enter ()
	{
		rendersetting = false;
		collider.enabled = false;
		Owner.AICombat.collider.enabled = false;
		Owner.MoveMachine.enabled = false;
		
		string animname = string.Format("{0}_create", Owner.Property.AnimName, Statetype.ToString());
		if(AnimController != null && AnimController.GetClip(animname))
		{
			respawntype = 0;
			spawnlength = AnimController.GetAnimationLength(animname);
			AnimController.animation.Play(animname);
			rendersetting = true;
		}
		else{
			respawntype = 1;
			ObjectFader fader = gameObject.AddComponent<ObjectFader>();
			fader.Fadein();
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(respawntype == 1){
			if(GetComponent<ObjectFader>() == null){
				DefaultState();
			}
		}else{
			if(rendersetting == true){
				// Renderers are switched on one frame after the clip starts.
				GameUtil.EnableRender(gameObject, true);
				rendersetting = false;
			}
			
			if(spawnlength < 0.0f){
				DefaultState();
			}
		}
		
		// Decremented on both branches; only the animation branch reads it.
		spawnlength -= Time.deltaTime;
	}
}
