/*
 * Plays a named animation on a character only while its stand animation is running, and loads the
 * clip on demand. Each public entry point first resolves a clip through GetAnimationClip. That
 * method checks the AnimationController's cache, otherwise loads the clip from ResourceManager and
 * caches it. If the requested clip is missing it retries with attack, and gives up silently when
 * that is missing too. Only after a clip is found does PlayAnimation(name) build the play name
 * from the character's AnimName.
 */
using UnityEngine;

public class CharacterAnimator : MonoBehaviour {
	
	private AnimationController m_animationController;
	private Character m_myCharacter;
	
	/// <summary>
	/// Both components may sit on a child object, and every other method here relies on them being
	/// found at this point.
	/// </summary>
	void Awake() {
		m_myCharacter = GetComponentInChildren<Character>();
		m_animationController = GetComponentInChildren<AnimationController>();
	}
	
	public void PlayAnimation() {
		string basefolder = m_myCharacter.Property.AnimationFolder;
		
		CharacterState.AnimStateName name = CharacterState.AnimStateName.idle2;
		AnimationClip clip = GetAnimationClip(basefolder, name);
		if (clip == null) {
			name = CharacterState.AnimStateName.attack;
			clip = GetAnimationClip(basefolder, name);
		}
		
		if (clip == null) return;
		
		PlayAnimation(name);
	}
	
	public void SetPlayAnimation(CharacterState.AnimStateName name) {
		string basefolder = m_myCharacter.Property.AnimationFolder;
		
		CharacterState.AnimStateName _name = name;
		AnimationClip clip = GetAnimationClip(basefolder, _name);
		if (clip == null) {
			_name = CharacterState.AnimStateName.attack;
			clip = GetAnimationClip(basefolder, _name);
		}
		
		if (clip == null) return;
		
		PlayAnimation(_name);
	}
	
	/// <summary>
	/// The cache key is the short animation name, so a clip loaded once is reused by later calls
	/// without another resource load. Example: if folder F yields name N, state attack is looked up
	/// as N_attack and loaded from Resources/F/N/N_attack.
	/// </summary>
	private AnimationClip GetAnimationClip(string basefolder, CharacterState.AnimStateName name) {
		string aninameFromAtlas = GameUtil.GetAnimNameFromBaseFolder(basefolder);
		string aniName = CharacterState.GetAnimationName(aninameFromAtlas, name);
		
		AnimationClip clip = m_animationController.GetClip(aniName);
		if (clip != null) return clip;
		
		string aniresourcename = string.Format(CharacterState.ResourceName, basefolder, aninameFromAtlas, aniName);
		clip = ResourceManager.Instance.RetrieveObject<AnimationClip>(aniresourcename);
		if (clip == null) return null;
		
		m_animationController.AddClip(aniName, clip);
		return clip;
	}
	
	public void PlayAnimation(CharacterState.AnimStateName name) {
		string basename = this.m_myCharacter.Property.AnimName;
		string aniName = CharacterState.GetAnimationName(basename, name);
		string standName = CharacterState.GetAnimationName(basename, CharacterState.AnimStateName.stand);
		
		if (m_animationController.IsPlaying(standName) == false) return;
		m_animationController.Play(aniName, standName, WrapMode.Loop, 1.0f);
	}
	
	public void SetPlayAnimation(CharacterState.AnimStateName name, WrapMode mode) {
		string basefolder = m_myCharacter.Property.AnimationFolder;
		
		CharacterState.AnimStateName _name = name;
		AnimationClip clip = GetAnimationClip(basefolder, _name);
		if (clip == null) {
			_name = CharacterState.AnimStateName.attack;
			clip = GetAnimationClip(basefolder, _name);
		}
		
		if (clip == null) return;
		
		clip.wrapMode = mode;
		PlayAnimation(_name);
	}
}
