/*
 * Drives a feed box whose fill level is the playback position of a frozen animation clip. Clicks
 * raise the level, while FeedDecrease and an idle-time drain in LateUpdate lower it, and the level
 * is clamped between zero and the clip length. When it is raised, or drops to zero through
 * FeedDecrease, each live pet bot in WorldManager's field list gets a SendMessage so its own
 * handlers can react.
 */
using UnityEngine;

public class PetFeedAction : MonoBehaviour
{
    private string m_emptyEffectName = "Resources/Effects/itemfeedbox_touch";
    private string m_playanimName = "ItemFeedBox_fill";

    public float m_FeedIncreaseTime =1.0f;
    public float m_FeedDecreaseTime =0.1f;
    private Animation m_animation;
    
    private float m_AutoDecreaseValue = 0.1f;
    private GameObject m_emptyEffectObject;

    private AnimationClip m_animClip;
    private float m_maxLenght;
    private float m_currentTime = 0f;
    private float m_AutoDecreaseTime;

    // Use this for initialization
    void Start()
    {
        m_animation = GetComponentInChildren<Animation>();
        if (m_animation[m_playanimName] != null)
        {
           
            m_animation.Play(m_playanimName);
            m_maxLenght = m_animation[m_playanimName].length;
            // Playing and then setting speed 0 holds the clip still, so later writes to time show
            // the fill level directly. Without the clip m_maxLenght stays 0 and every click clamps
            // to empty.
            m_animation[m_playanimName].speed = 0;
            m_animation[m_playanimName].time = 0;
        }

        if (m_emptyEffectObject == null)
        {
            // The empty-box effect is created under this object and keeps its layer; FeedClick,
            // FeedDecrease and LateUpdate all assume it exists.
            GameObject EffectObect = ResourceManager.Instance.RetrieveObject<GameObject>(m_emptyEffectName);
            m_emptyEffectObject = GameObject.Instantiate(EffectObect) as GameObject;
            m_emptyEffectObject.transform.parent = gameObject.transform;
            m_emptyEffectObject.transform.localPosition = Vector3.zero;
            GameUtil.SetGameObjectLayer(m_emptyEffectObject, gameObject.layer);
        }
        m_AutoDecreaseTime = Time.time;
    }

    private void FeedClick()
    {
        // Restarting the drain timer makes LateUpdate wait a full second after each click before
        // it drains again.
        m_AutoDecreaseTime = Time.time;
        m_emptyEffectObject.SetActive(false);

        // Each click adds m_FeedIncreaseTime seconds of clip time. With a 2 s clip and the default
        // 1.0, two clicks fill the box and a third is clamped.
        m_currentTime += m_FeedIncreaseTime;
        if (m_currentTime > m_maxLenght)
        {
            m_currentTime = m_maxLenght;
        }
        if (m_animation[m_playanimName]!=null)
            m_animation[m_playanimName].time = m_currentTime;

        foreach (Monster pet in WorldManager.Instance.FieldPetList.Values)
        {
            if (pet == null || pet.bot == null)
                continue;

            pet.bot.SendMessage("UnCondtionAction", this, SendMessageOptions.DontRequireReceiver);
        }


    }

    public bool FeedDecrease()
    {
        m_AutoDecreaseTime = Time.time;
        m_currentTime -= m_FeedDecreaseTime;
        if (m_currentTime < 0)
        {
            m_emptyEffectObject.SetActive(true);
            m_currentTime= 0;
        }
       
        if (m_animation[m_playanimName]!=null)
            m_animation[m_playanimName].time = m_currentTime;

        // Returns true whenever the level is empty after this call, including calls made when it
        // was already empty. Only this path sends FeedEmpty to pets; the LateUpdate drain does
        // not.
        if (m_currentTime == 0)
        {
            foreach (Monster pet in WorldManager.Instance.FieldPetList.Values)
            {
                if(pet == null || pet.bot == null)
                    continue;

                pet.bot.SendMessage("FeedEmpty", SendMessageOptions.DontRequireReceiver);
            }
            
            return true;
        }
        
        return false;
    }

    public void LateUpdate()
    {
        if (m_currentTime<=0)
            return;

        // Drains 0.1 at most once per second of game time after the last change. Starting from 1.0
        // with no clicks, the box empties after roughly ten seconds.
        if (m_AutoDecreaseTime+1 > Time.time )
            return;
        m_AutoDecreaseTime = Time.time;
        m_currentTime -= m_AutoDecreaseValue;
        if (m_currentTime < 0)
        {
            m_currentTime = 0;
            m_emptyEffectObject.SetActive(true);
        }
        if (m_animation[m_playanimName]!=null)
            m_animation[m_playanimName].time = m_currentTime;
    }
}
