using UnityEngine;

// Sound placed on an object: Play hands WavName to SoundManager as music or as an effect.
public class SoundPlayer : MonoBehaviour
{
	public enum SOUND_TYPE
	{
		EFFECT,
		BGM,
	}

	public string WavName = string.Empty;
	public SOUND_TYPE Type = SOUND_TYPE.EFFECT;

	public void Play()
	{
		if (string.IsNullOrEmpty(WavName))
			return;

		if (Type == SOUND_TYPE.BGM)
			SoundManager.Instance.PlayMusic(WavName);
		else
			SoundManager.Instance.PlaySound(WavName, Type);
	}
}
