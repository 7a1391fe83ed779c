using System.Collections;
using UnityEngine;

// Plays a model's clips through the engine's Animation on the same object (added when missing):
// keeps loaded clips by name, and can play one clip once and fall back to a looping one.
public class AnimationController : MonoBehaviour
{
	private Animation m_animation;

	private Animation Anim
	{
		get
		{
			if (m_animation == null)
			{
				m_animation = GetComponent<Animation>();
				if (m_animation == null)
					m_animation = gameObject.AddComponent<Animation>();
			}
			return m_animation;
		}
	}

	void Awake()
	{
		m_animation = Anim;
	}

	public AnimationClip GetClip(string name)
	{
		return Anim.GetClip(name);
	}

	public void AddClip(string name, AnimationClip clip)
	{
		if (clip == null)
			return;
		Anim.AddClip(clip, name, 0, int.MaxValue);
	}

	public AnimationState GetState(string name)
	{
		return Anim[name];
	}

	public bool IsPlaying(string name)
	{
		return Anim.IsPlaying(name);
	}

	// 0 for an unknown clip.
	public float GetAnimationLength(string name)
	{
		AnimationState state = Anim[name];
		return state == null ? 0f : state.length;
	}

	public void Play(string name)
	{
		StopCheckCoroutine();
		Anim.Play(name);
	}

	public void Play(AnimationClip clip)
	{
		Play(clip, false);
	}

	// The clip is added under its own name; unless restart is set, a clip already playing goes on.
	public void Play(AnimationClip clip, bool restart)
	{
		if (clip == null)
			return;

		if (Anim.GetClip(clip.name) == null)
			AddClip(clip.name, clip);

		if (!restart && Anim.IsPlaying(clip.name))
			return;

		Play(clip.name);
	}

	// Starts the clip from its beginning at once.
	public void DirectPlay(AnimationClip clip)
	{
		Play(clip, true);
	}

	public void Play(string aniName, string nextName, WrapMode nextMode)
	{
		Play(aniName, nextName, nextMode, 1f);
	}

	// Plays aniName once at speed, then nextName with nextMode.
	public void Play(string aniName, string nextName, WrapMode nextMode, float speed)
	{
		Play(aniName);
		AnimationState state = Anim[aniName];
		if (state == null)
			return;

		state.speed = speed;
		StartCoroutine("CheckPlay", new object[] { aniName, nextName, nextMode });
	}

	IEnumerator CheckPlay(object[] args)
	{
		string aniName = (string)args[0];
		AnimationState state = Anim[aniName];
		float speed = state.speed > 0f ? state.speed : 1f;
		yield return new WaitForSeconds(state.length / speed);

		AnimationState next = Anim[(string)args[1]];
		if (next == null)
			yield break;

		next.wrapMode = (WrapMode)args[2];
		Anim.Play(next.name);
	}

	public void StopCheckCoroutine()
	{
		StopCoroutine("CheckPlay");
	}

	public void Stop()
	{
		StopCheckCoroutine();
		Anim.Stop();
	}

	public void Stop(string name)
	{
		Anim.Stop(name);
	}

	// Moves the named clip on by time; used to keep a clip running while the game is slowed down.
	public void PlayAnimationTime(string name, float time)
	{
		AnimationState state = Anim[name];
		if (state != null)
			state.time += time * state.speed;
	}

	// Speed of the clip now playing, 1 when none is.
	public float GetcurAnimationSpeed()
	{
		AnimationState state = CurrentState();
		return state == null ? 1f : state.speed;
	}

	public void SetCurAnimationSpeed(float speed)
	{
		AnimationState state = CurrentState();
		if (state != null)
			state.speed = speed;
	}

	public void SetCurAnimationSpeed(string name, float speed)
	{
		AnimationState state = Anim[name];
		if (state != null)
			state.speed = speed;
	}

	private AnimationState CurrentState()
	{
		foreach (AnimationState state in Anim)
		{
			if (Anim.IsPlaying(state.name))
				return state;
		}
		return null;
	}
}
