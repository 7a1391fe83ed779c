/*
 * Shared base for character states, plus a timed condition checker and static helpers that turn an
 * animation state into clip names and resource paths. AddName builds each name, and static
 * dictionaries memoise it per base name, so every state and CharacterAnimator get the same
 * strings. Clip lookups go to the state's AnimationController first and fall back to
 * ResourceManager, adding any loaded clip to the controller. StateTransform stands apart from a
 * state's own Enter and Exit: whoever holds it calls Do repeatedly, and it enables one of two
 * states each time its interval elapses.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Periodic branch: after each full interval it evaluates all conditions, then enables YesState
/// when every one returns true and NoState otherwise.
/// </summary>
public class StateTransform {
	
	private CharacterState yesState;
	private CharacterState noState;
	
	private float m_checkinterval;
	private float m_currentinterval;
	
	private List<TransCondition> m_conditionList = new List<TransCondition>();
	
	public StateTransform(float interval) {
		// The first check happens only after one whole interval, because the countdown starts
		// full.
		m_checkinterval = m_currentinterval = interval;
	}
	
	public void AddCondition(TransCondition condition) {
		m_conditionList.Add(condition);
	}
	
	public CharacterState YesState {
		set { yesState = value; }
	}
	
	public CharacterState NoState {
		set { noState = value; }
	}
	
	public void Do() {
		m_currentinterval -= Time.deltaTime;
		if (m_currentinterval < 0)
			m_currentinterval = 0;
		
		// Clamping to zero makes this test exact: the frame that crosses zero runs the check, and
		// leftover time is dropped rather than carried into the next interval.
		if (m_currentinterval == 0) {
			bool yes = true;
			// Every condition is called even after one fails, so side effects in later ones still
			// happen; an empty list counts as yes.
			foreach(TransCondition condition in m_conditionList) {
				if (condition() == false)
					yes = false;
			}
			
			// When the chosen target state is not set, that outcome does nothing, but the timer
			// still restarts.
			if (yes && yesState != null) {
				yesState.EnableState();
			} else if (!yes && noState != null) {
				noState.EnableState();
			}
			m_currentinterval = m_checkinterval;
		}
	}
}

public abstract class CharacterState : State {
	public const string ResourceName = "Resources/{0}/{1}/{2}";
	
	/// <summary>
	/// The outer key is the name GameUtil derives from the folder, not the folder itself. Two
	/// folders that map to the same name therefore share entries, and the path built from the first
	/// folder is the one kept.
	/// </summary>
	private static Dictionary<string, Dictionary<AnimStateName, string>> m_animationresourceNames = new Dictionary<string, Dictionary<AnimStateName, string>>();
	private static Dictionary<string, Dictionary<AnimStateName, string>> m_animationNames = new Dictionary<string, Dictionary<AnimStateName, string>>();
	
	public static string GetAnimationResourceName(string basefolder, AnimStateName state) {
		if (string.IsNullOrEmpty(basefolder) == true)
			return string.Empty;
		
		string animName = GameUtil.GetAnimNameFromBaseFolder(basefolder);
		if (m_animationresourceNames.ContainsKey(animName) == false) {
			Dictionary<AnimStateName, string> dic = new Dictionary<AnimStateName, string>();
			string resource = string.Format(ResourceName, basefolder, animName, GetAnimationName(animName, state));
			dic.Add(state, resource);
			m_animationresourceNames.Add(animName, dic);
			return resource;
		}
		
		if (m_animationresourceNames[animName].ContainsKey(state) == false) {
			Dictionary<AnimStateName, string> dic = m_animationresourceNames[animName];
			string resource = string.Format(ResourceName, basefolder, animName, GetAnimationName(animName, state));
			dic.Add(state, resource);
			m_animationresourceNames[animName] = dic;
			return resource;
		}
		
		return m_animationresourceNames[animName][state];
	}
	
	public static string GetAnimationName(string name, AnimStateName state) {
		// Entries are created lazily for each base name and state and are never removed, so later
		// calls return the stored string.
		if (name == null) return string.Empty;
		
		if (m_animationNames.ContainsKey(name) == false) {
			Dictionary<AnimStateName, string> dic = new Dictionary<AnimStateName, string>();
			string animationName = AddName(name, state);
			dic.Add(state, animationName);
			m_animationNames.Add(name, dic);
			return animationName;
		}
		
		if (m_animationNames[name].ContainsKey(state) == false) {
			Dictionary<AnimStateName, string> dic = m_animationNames[name];
			string animationName = AddName(name, state);
			dic.Add(state, animationName);
			m_animationNames[name] = dic;
			return animationName;
		}
		
		return m_animationNames[name][state];
	}
	
	/// <summary>
	/// Example: base name N with idle2 gives N_idle01, stun gives N_stand, and any state not
	/// matched below also falls back to N_stand.
	/// </summary>
	public static string AddName(string name, AnimStateName state) {
		string animationName = string.Empty;
		
		if (state == AnimStateName.stand) {
			animationName = string.Format("{0}_stand", name);
		}
		if (state == AnimStateName.stand2) {
			animationName = string.Format("{0}_stand2", name);
		}
		else if(state == AnimStateName.victory) {
			animationName = string.Format("{0}_victory", name);
		}
		else if (state == AnimStateName.attackstand) {
			animationName = string.Format("{0}_attackstand", name);
		}
		else if(state == AnimStateName.stun) {
			animationName = string.Format("{0}_stand", name);
		}
		else if(state == AnimStateName.damage) {
			animationName = string.Format("{0}_damage", name);
		}
		else if(state == AnimStateName.dash) {
			animationName = string.Format("{0}_dash", name);
		}
		else if(state == AnimStateName.die) {
			animationName = string.Format("{0}_die", name);
		}
		else if(state == AnimStateName.attack) {
			animationName = string.Format("{0}_attack", name);
		}
		else if(state == AnimStateName.attack2) {
			animationName = string.Format("{0}_attack2", name);
		}
		else if(state == AnimStateName.dashdamage) {
			animationName = string.Format("{0}_dashdamage", name);
		}
		else if(state == AnimStateName.dashstand) {
			animationName = string.Format("{0}_dashstand", name);
		}
		else if(state == AnimStateName.revive) {
			animationName = string.Format("{0}_revive", name);
		}
		else if(state == AnimStateName.run) {
			animationName = string.Format("{0}_run", name);
		}
		else if(state == AnimStateName.select) {
			animationName = string.Format("{0}_select", name);
		}
		else if(state == AnimStateName.idle2) {
			animationName = string.Format("{0}_idle01", name);
		}
		else if(state == AnimStateName.animbase) {
			animationName = string.Format("{0}_base", name);
		}
		else if(state == AnimStateName.eat) {
			animationName = string.Format("{0}_eat", name);
		}
		else if(state == AnimStateName.wupgrade) {
			animationName = string.Format("{0}_wupgrade", name);
		}
		else if(state == AnimStateName.gupgrade) {
			animationName = string.Format("{0}_gupgrade", name);
		}
		else {
			animationName = string.Format("{0}_stand", name);
		}
		
		return animationName;
	}
	
	/// <summary>
	/// Serialized so they can be set in the inspector; the static AddState factories also assign
	/// them from the owner's children.
	/// </summary>
	[SerializeField] private AnimationController m_animcontroller;
	[SerializeField] private Character owner;
	[SerializeField] private AnimationCallback m_aimcallback;
	
	private StateTransform m_statetrans;
	protected string aniname;
	
	// Order of the class info strings the character select lists (CharacterSelectInTownUIState.GetCharacterInfoList).
	public enum ClassInfoList
	{
		ICON, DESCRIPTION, NAME, ATTACK, DEFENCE, SPEED, HP, MP
	}

	/// <summary>
	/// Values follow declaration order from stand = 0, so inserting a member renumbers every later
	/// one.
	/// </summary>
	public enum AnimStateName
	{
		stand=0 ,
		stand2 ,
		victory ,
		attackstand ,
		stun ,
		damage ,
		dash ,
		die ,
		attack ,
		attack2 ,
		dashdamage ,
		dashstand ,
		revive ,
		run ,
		select ,
		idle2 ,
		animbase ,
		wupgrade ,
		gupgrade ,
		eat ,
	}
	
	public StateTransform StateTrans {
		get { return m_statetrans; }
		set { m_statetrans = value; }
	}
	
	public string AniName {
		get { return aniname; }
		set { aniname = value; }
	}
	
	public Character Owner {
		get { return owner; }
		set { owner = value; }
	}
	
	public AnimationController AnimController {
		get { return m_animcontroller; }
		set { m_animcontroller = value; }
	}
	
	public AnimationCallback AnimCallBack {
		get { return m_aimcallback; }
		set { m_aimcallback = value; }
	}
	
	/// <summary>
	/// Every clip returned here is switched to WrapMode.Once, including one already cached, which
	/// overrides any wrap mode set elsewhere on the same clip.
	/// </summary>
	protected AnimationClip GetAnimationClip(string basefolder, AnimStateName animstateName) {
		string aninameFromAtlas = GameUtil.GetAnimNameFromBaseFolder(basefolder);
		string aniName = GetAnimationName(aninameFromAtlas, animstateName);
		AnimationClip clip = AnimController.GetClip(aniName);
		if (clip == null) {
			string aniresourcename = GetAnimationResourceName(basefolder, animstateName);
			clip = ResourceManager.Instance.RetrieveObject<AnimationClip>(aniresourcename);
			if (clip != null) {
				AnimController.AddClip(aniName, clip);
			}
		}
		
		if (clip == null) {
			return null;
		}
		
		clip.wrapMode = WrapMode.Once;
			
		return clip;
	}
	
	/// <summary>
	/// Here the name is already complete: it serves as both the cache key and the last path
	/// segment, and the clip's wrap mode is left unchanged.
	/// </summary>
	protected AnimationClip GetAnimationClip(string basefolder, string animationName) {
		AnimationClip clip = AnimController.GetClip(animationName);
		if (clip != null) return clip;
		
		string aninameFromAtlas = GameUtil.GetAnimNameFromBaseFolder(basefolder);
		string aniresourcename = string.Format(ResourceName, basefolder, aninameFromAtlas, animationName);
		clip = ResourceManager.Instance.RetrieveObject<AnimationClip>(aniresourcename);
		if (clip == null) return null;
		
		AnimController.AddClip(animationName, clip);
		return clip;
	}
	
	/// <summary>
	/// Nothing plays when the clip cannot be found or loaded.
	/// </summary>
	protected void AnimationPlay(string basefolder, AnimStateName animstateName)
	{
		AnimationClip clip = GetAnimationClip(basefolder, animstateName);
		if (clip == null)
			return;
		
		AnimController.Play(clip, true);
	}
	
	/// <summary>
	/// A loaded clip is copied with Instantiate before being added, so wrap mode changes on the
	/// controller's clip leave the loaded asset untouched; a clip already in the controller is
	/// returned as is.
	/// </summary>
	public static AnimationClip AddAnimationClip(AnimationController controller, string basefolder, AnimStateName animstateName) {
		string name = GameUtil.GetAnimNameFromBaseFolder(basefolder);
		string aninameFromAtlas = GetAnimationName(name, animstateName);
		AnimationClip clip = controller.GetClip(aninameFromAtlas);
		
		if (clip != null) return clip;
		
		string aniresourcename = string.Format(ResourceName, basefolder, name, aninameFromAtlas);
		clip = ResourceManager.Instance.RetrieveObject<AnimationClip>(aniresourcename);
		if (clip == null) return null;
		
		AnimationClip tempclip = UnityEngine.Object.Instantiate(clip) as AnimationClip; 
		controller.AddClip(aninameFromAtlas, tempclip);
		return tempclip;
	}
}
