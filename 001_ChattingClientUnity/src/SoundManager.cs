/*
 * A singleton, created on first use, that survives scene loads and plays effects, ambience and
 * music from prefabs under "Resources/Sound/". Effect sources are instantiated once per name as
 * children and reused, and up to six queued plays are tracked, with the oldest stopped at the
 * limit. When music changes, Update fades the previous track to zero and destroys it. The
 * PlayerPrefs flags "Sound" and "BGM" control playback, and 0 means off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public string BGM { get { return m_music.name; } }

    // 同時再生できる最大のサウンドの数
    private const int _maxSound = 6;

    /// <summary>
    /// Cached effect sources, looked up by the name of their GameObject.
    /// </summary>
    private List<AudioSource> m_soundList = new List<AudioSource>();

    /// <summary>
    /// Lerp progress for the fade out and the fade up. At 0.7 per second, a fade finishes after
    /// about 1.43 s.
    /// </summary>
    private float m_volumeWeight1;
    private float m_volumeWeight2;
    private float m_interpolationWeight = 0.7f;

    /// <summary>
    /// The previous track while it fades out, and the volume its fade starts from.
    /// </summary>
    private AudioSource m_musicToDestroy;
    private float m_musicToDestroyVolume;

    private AudioSource m_music;
    private float m_musicVolume;

	/// <summary>
	/// Effect plays in first-in, first-out order for the six-sound limit. One source can appear
	/// more than once if it is replayed.
	/// </summary>
	private Queue<AudioSource> m_AudioQueue = new Queue<AudioSource>();

    private List<AudioSource> m_ambianceList = new List<AudioSource>();

    private string m_oldbgmName       = string.Empty;

    private int m_bgmOnOff;
    private int m_soundOnOff;

    private static SoundManager s_soundManager;

    public static SoundManager Instance
    {
        get
        {
            if (null == s_soundManager)
            {
                GameObject soundObj = new GameObject("SoundManager");
                DontDestroyOnLoad(soundObj);

                s_soundManager = soundObj.AddComponent<SoundManager>();
            }

            return s_soundManager;
        }
    }
    
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so sound and music stay off until those keys
    /// are set to a nonzero value.
    /// </summary>
    public void Awake()
    {
        m_soundOnOff = PlayerPrefs.GetInt("Sound");
        m_bgmOnOff = PlayerPrefs.GetInt("BGM");
    }

    // check if sound exists already and reuse sound.
    public AudioSource GetAudioSource( string name )
    {
        // Destroyed entries compare equal to null in Unity and are removed, so a destroyed name is
        // loaded again.
        m_soundList.RemoveAll(x => x == null);
        var result = m_soundList.Find(rhs => rhs.name == name);
        if (result != null)
        {
            return result;
        }

        // For example, "Click" is loaded from "Resources/Sound/Click".
        var path = name.Insert(0, "Resources/Sound/");
        GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>(path);

        if (obj == null)
            return null;

        GameObject soundObj = Instantiate(obj) as GameObject;
        soundObj.name = name;
        soundObj.transform.parent = transform;

        result = soundObj.GetComponent<AudioSource>();

        m_soundList.Add(result);

        return result;
    }

	/// <summary>
	/// A source that is already playing is restarted from the beginning and queued again.
	/// </summary>
	private void PlayEffect( AudioSource audioSource )
    {
        if (audioSource == null)
            return;

        if (m_soundOnOff == 0)
            return;

        CheckSoundCount(audioSource);    // 同時再生できる最大のサウンドの数を超えていた場合はサウンドを止め、キューにサウンドを追加する

        if (audioSource.isPlaying)      //鳴っている音がある場合は止める
            audioSource.Stop();

        audioSource.Play();

        m_AudioQueue.Enqueue(audioSource);
    }

    // related to sound_control_table.
    public AudioSource PlaySound( SOUND_FILE_ID id )
    {
        SoundContorlProerty data = SoundControlTable.GetSoundProperty( id );
        if( data == null )
            return null;

        return PlaySound( data.FILE_NAME, data.SOUND_TYPE );
    }

    public AudioSource IgnorePlaySound( SOUND_FILE_ID id)
    {
        SoundContorlProerty data = SoundControlTable.GetSoundProperty(id);
        if (data == null)
            return null;
        return IgnorePlaySound(data.FILE_NAME);
    }
    public AudioSource IgnorePlaySound( string name )
    {
        AudioSource audioSource = GetAudioSource( name );
        IgnorePlay( audioSource );

        return audioSource;
    }
    /// <summary>
    /// Unlike PlayEffect, this leaves a playing source alone and does not queue it, so it never
    /// counts toward the limit.
    /// </summary>
    public void IgnorePlay( AudioSource audioSource )
    {
        if (audioSource == null)
            return;

        if (m_soundOnOff == 0)
            return;

        if (audioSource.isPlaying == true)
        {
           return;
        }

        audioSource.Play();
    }

    public AudioSource PlaySound( string name )
    {
        return PlaySound(name, SoundPlayer.SOUND_TYPE.EFFECT);
    }

    public AudioSource PlaySound( string name, SoundPlayer.SOUND_TYPE type)
    {
        AudioSource audioSource = GetAudioSource( name );
        PlayEffect( audioSource );

        return audioSource;
    }

    public void StopSound( string name )
    {
        AudioSource audiosource = GetAudioSource( name );
        if( audiosource == null )
            return;

        if( audiosource.isPlaying )
        {
            audiosource.Stop();
        }
    }

	/// <summary>
	/// This checks the limit, which may stop the oldest play, but does not restart a source that is
	/// already playing.
	/// </summary>
	public void GageSound( string name )
	{
	 	AudioSource audioSource = GetAudioSource( name );
		if( audioSource == null )
		{
			return;
		}
		if( m_soundOnOff == 0 )
		{
			return;
		}
		
		CheckSoundCount(audioSource);    // 同時再生できる最大のサウンドの数を超えていた場合はサウンドを止め、キューにサウンドを追加する
		if( audioSource.isPlaying )
		{
			return;
		}
		
		audioSource.Play();
		
		m_AudioQueue.Enqueue(audioSource);
	}

    /// <summary>
    /// For example, with six queued, the next play stops and dequeues the oldest before its own
    /// source is queued, so the queue stays at six.
    /// </summary>
    private void CheckSoundCount( AudioSource source )
    {
        // 同時再生できる最大のサウンドの数を超えていた場合は最も古いサウンドを止め、キューから取り除く
        if (m_AudioQueue.Count > 0 && _maxSound <= m_AudioQueue.Count)
        {
            var sound = m_AudioQueue.Peek();

            if (sound.isPlaying)        // 鳴っている音がある場合は止める
                sound.Stop();

            m_AudioQueue.Dequeue();
        }
    }

    /// <summary>
    /// The volume is set on the cached source, so it stays in effect for later plays of this name.
    /// </summary>
    public void PlaySound( string name, float volume )        // volumeを指定して再生
    {

        AudioSource audioSource = GetAudioSource( name );
        if( audioSource == null )
            return;

        audioSource.volume = volume;

        PlayEffect( audioSource );
    }

    /// <summary>
    /// The current track is kept if it already has the requested name. Otherwise it moves into the
    /// fade-out slot, and any track still fading there is destroyed at once.
    /// </summary>
    private void EndMusic( ref AudioSource music, string musicname)
    {
        if (null == music)
            return;

		if( m_music.name == musicname )
			return;

        if( m_musicToDestroy != null )
            GameObject.Destroy(m_musicToDestroy.gameObject);

        m_musicToDestroyVolume = m_musicVolume;
        m_musicToDestroy = m_music;
        m_music = null;
    }

   
   /// <summary>
   /// Ambience follows the BGM flag, and each source is added to the list and started only once,
   /// until StopMusic clears the list.
   /// </summary>
   public void PlayAmbiance( string name )
   {
		if( m_bgmOnOff == 0 )
           return;

       AudioSource audioSource = GetAudioSource( name );
       if( audioSource == null )
           return;

        if(m_ambianceList.Contains(audioSource))
            return;

        m_ambianceList.Add(audioSource);

        audioSource.Play();
   }

   public void PlayMusic( string name )
   {
		// A repeat request for the last track is ignored. StopMusic and ClearMusic clear the name
		// so the same track can start again.
		if( !string.IsNullOrEmpty(m_oldbgmName) && string.Compare( m_oldbgmName, name ) == 0 )
            return;

		m_oldbgmName = name;
		EndMusic(ref m_music, m_oldbgmName);

		string loadName = name.Insert(0,"Resources/Sound/");
        GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>(loadName);
        if (null == obj)
            return;

        GameObject musicobj = Instantiate(obj) as GameObject;

		musicobj.name = name;
		musicobj.transform.parent = transform;

        m_music = musicobj.GetComponent<AudioSource>();
        // The prefab's volume is recorded as the level that Update brings m_music up to.
        m_music.loop = true;
        m_musicVolume = m_music.volume;

        m_music.name = name;

		// The source is created even when BGM is off, so UpdateMusicOnOff can start it later.
		if( m_bgmOnOff == 0 )
			return;
		
        m_music.Play();

   }

   public void StopMusic()
   {
        foreach (var sound in m_ambianceList)
        {
            // A destroyed entry is skipped, and the list is still cleared below.
            if (sound == null)
                continue;

            sound.Stop();
        }

        m_ambianceList.Clear();

        m_oldbgmName = string.Empty;

        if (m_music != null)            // 音楽は消えてた時がある
            m_music.Stop();
   }

    /// <summary>
    /// A stored 0 stops the music and a 1 plays it. Any other value is recorded but changes
    /// nothing.
    /// </summary>
    public void UpdateMusicOnOff()			
    {
        int bgm = PlayerPrefs.GetInt("BGM");
        if (m_bgmOnOff == bgm)
            return;

        m_bgmOnOff = bgm;
        if (null != m_music && 0 == m_bgmOnOff)
        {
            m_music.Stop();
        }
        if (null != m_music && 1 == m_bgmOnOff)
        {
            m_music.Play();
        }
    }

    /// <summary>
    /// The new flag is checked only on the next play, so effects already playing go on.
    /// </summary>
    public void UpdateSoundOnOff()			
    {
        int sound = PlayerPrefs.GetInt("Sound");
        if (m_soundOnOff == sound)
            return;

        m_soundOnOff = sound;
    }

    public void ClearSound()
    {
        foreach (var sound in m_soundList)
        {
            GameObject.Destroy(sound.gameObject);
        }

        m_soundList.Clear();
        m_AudioQueue.Clear();
    }

    public void ClearMusic()
    {
        m_oldbgmName = string.Empty;

        if (null == m_music)
            return;

		GameObject.Destroy(m_music.gameObject);
    }

    /// <summary>
    /// Each frame the fade weight grows by deltaTime times 0.7, so a departing track reaches volume
    /// 0 after about 1.43 s and is then stopped and destroyed.
    /// </summary>
    public void Update()
    {
        // 元の音楽のボリュームを下げる
        if( null != m_musicToDestroy)
        {
            m_volumeWeight1 += Time.deltaTime * m_interpolationWeight;
            m_musicToDestroy.volume = Mathf.Lerp(m_musicToDestroyVolume, 0.0f, m_volumeWeight1);
            if (m_musicToDestroy.volume == 0.0f)
            {
                m_musicToDestroy.Stop();
                m_volumeWeight1 = 0.0f;
                GameObject.Destroy(m_musicToDestroy.gameObject);
            }
        }

        // 次の音楽のボリュームを上げる
        if ( null != m_music && m_music.volume != m_musicVolume)
        {
            m_volumeWeight2 += Time.deltaTime * m_interpolationWeight;
            m_music.volume = Mathf.Lerp(0.0f, m_musicVolume, m_volumeWeight2);
        }
        else
        {
            m_volumeWeight2 = 0.0f;
        }
    }

    private void OnDisable()
    {
        ClearMusic();
    }

    /// <summary>
    /// Returns true only when the stored BGM value is exactly 1.
    /// </summary>
    private bool MusicOnOff()
	{
		int toggle = PlayerPrefs.GetInt("BGM");
		if( toggle == 1 )
            return true;

        return false;
	}
}
