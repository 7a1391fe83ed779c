/*
 * Spawns UI numbers that rise and fade, and ties them to follow-up actions through a static map
 * from a target Transform to its pending number. AddEventObject registers a target with no number
 * yet. A number later spawned for a registered target is stored in the map. Once faded, it waits
 * up to 5 seconds for AddWaitEvent to supply an action before it destroys itself. AddWaitEvent
 * runs the action at once if the target has no number yet. DestroyObject removes the map entry, so
 * each registration serves one number.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ImageUINumber : MonoBehaviour 
{
     public UILabel  m_label;
	Vector3 		m_position;
    public Color    m_IncreaseColor;
    public Color    m_DecreaseColor;

    Transform m_myTrans = null;

    public delegate void ActionDelegate();
    public ActionDelegate m_actionFunc = null;
    public ActionDelegate m_exitFunc = null;

    /// <summary>
    /// A null value means the target is registered but no number has been shown for it yet.
    /// </summary>
    static Dictionary<Transform, ImageUINumber> m_eventobectList = new Dictionary<Transform, ImageUINumber>();

    public float m_AlphaSpeed = 1f;
    public float m_MoveSpeed = 1f;

    bool m_waitforEvent = false;
    public bool WaitForEvent { set { m_waitforEvent = value; } }

    void Awake()
    {
        m_myTrans = transform;
    }

    public void SetLabel(uint src,uint det, Vector3 pos)
    {
        m_position = pos;
        // The uint subtraction wraps, and the unchecked cast turns it back into the signed
        // difference. For src 10 and det 7, it gives 4294967293, which casts to -3 and takes the
        // decrease color.
        int number = (int)(det - src);
        m_label.text = number.ToString();
        m_myTrans.localPosition = pos;

        m_label.color = (number >= 0) ? m_IncreaseColor : m_DecreaseColor;
        LateUpdate();
	}

    public void SetLabel(uint num, Vector3 pos)
    {
        m_position = pos;
        // Values above int.MaxValue become negative here; all others get the increase color.
        int number = (int)num;
        m_label.text = number.ToString();
        m_myTrans.localPosition = pos;

        m_label.color = (number >= 0) ? m_IncreaseColor : m_DecreaseColor;
        LateUpdate();
    }


    public void SetLabel(string text, Vector3 pos)
    {
        m_position = pos;
        m_label.text = text;
        m_myTrans.localPosition = pos;
        m_label.color = m_IncreaseColor;
        LateUpdate();
    }

	void LateUpdate()
	{
        Color col = m_label.color;

        // Returning once alpha reaches zero keeps the destroy or coroutine start below from
        // running more than once.
        if (col.a <= 0f)
        {
            return;
        }

        // The label rises by m_MoveSpeed and fades by m_AlphaSpeed per second. With both at 1, a
        // fully opaque label disappears after one second, one unit higher.
        m_position.y += Time.deltaTime * m_MoveSpeed;
        col.a -= Time.deltaTime * m_AlphaSpeed;
        if (col.a < 0f)
        {
            col.a = 0f;
        }
        m_label.color = col;
        m_myTrans.localPosition = m_position;

        if (col.a <= 0f)
        {
			if(!m_waitforEvent)
			{
	            Destroy(gameObject);
			}
			else
			{
				StartCoroutine("WaitForEventFunc");
			}
        }
    }

	IEnumerator WaitForEventFunc()
	{
		// Polls every 0.1 seconds. After 5 seconds without an action, the exit callback runs
		// instead and no action is called.
		float time = Time.time + 5f;
		
		while(true)
		{
			if(time < Time.time)
			{
                if (m_exitFunc != null)
                {
                    m_exitFunc();
                    m_exitFunc = null;
                }

				DestroyObject();
				yield break;
			}
			
			if(m_actionFunc != null)
			{
                break;
			}
			yield return new WaitForSeconds(0.1f);
		}



		m_actionFunc();
        m_actionFunc = null;
		DestroyObject();

	}

    public void DestroyObject()
    {
        // A linear search by value, because the map is keyed by target and this instance does not
        // keep its key.
        Dictionary<Transform, ImageUINumber>.Enumerator iter = m_eventobectList.GetEnumerator();
        Transform findkey = null;
        while (iter.MoveNext())
        {
            if (iter.Current.Value == this)
            {
                findkey = iter.Current.Key;
                break;
            }
        }

        if (findkey != null)
        {
            m_eventobectList.Remove(findkey);
        }

        Destroy(gameObject);
    }
    public static Dictionary<Transform, ImageUINumber> EventObjectList { get { return m_eventobectList; } private set { m_eventobectList = value; } }
    public static void AddEventObject(Transform trans)
    {
        // Re-registering a target destroys its pending number first, so only the newest
        // registration holds the entry.
        if (m_eventobectList.ContainsKey(trans))
        {
            if (m_eventobectList[trans] != null)
            {
                m_eventobectList[trans].DestroyObject();
            }
            m_eventobectList.Remove(trans);
        }

		m_eventobectList.Add(trans, null);

    }
    
    public static ImageUINumber GetImageUINumber(GameObject parent, Transform trans, ref uint src, uint dest)
    {
        // Equal values show nothing. Otherwise the caller's src is advanced to dest, so the next
        // call shows only later changes.
        if (src == dest)
        {
            return null;
        }

        // 아이템 이펙트 
        ImageUINumber numberinfo = GameObjGenerator.Instance.GenerateObjectInTarget<ImageUINumber>(parent.gameObject, "UINumberEffect");
        GameUtil.SetGameObjectLayer(numberinfo.gameObject, parent.gameObject.layer);
        numberinfo.SetLabel(src, dest, trans.transform.localPosition);
        src = dest;

        if (m_eventobectList.ContainsKey(trans))
        {
            numberinfo.WaitForEvent = true;
            m_eventobectList[trans] = numberinfo;
        }

        return numberinfo;
    }

    public static ImageUINumber GetImageUINumber(GameObject parent, Transform trans, uint num)
    {
        // For a uint, this rejects only zero.
        if (num <= 0)
        {
            return null;
        }

        // 아이템 이펙트 
        ImageUINumber numberinfo = GameObjGenerator.Instance.GenerateObjectInTarget<ImageUINumber>(parent.gameObject, "UINumberEffect");
        GameUtil.SetGameObjectLayer(numberinfo.gameObject, parent.gameObject.layer);
        numberinfo.SetLabel(num,trans.transform.localPosition);

		if(m_eventobectList.ContainsKey(trans))
		{
			numberinfo.WaitForEvent = true;
			m_eventobectList[trans] = numberinfo;
		}

        return numberinfo;
    }

    // 동적 포인트 
    public static ImageUINumber GetDynamicPontImageUINumber(GameObject parent, Transform trans, uint num)
    {
        if (num <= 0)
        {
            return null;
        }

        // 아이템 이펙트 
        string numberstring = string.Empty;
        ImageUINumber numberinfo = GameObjGenerator.Instance.GenerateObjectInTarget<ImageUINumber>(parent.gameObject, "UIDynamicNumberEffect");
        GameUtil.SetGameObjectLayer(numberinfo.gameObject, parent.gameObject.layer);
        // Always prefixed with a plus sign, so 25 becomes +25.
        numberstring = string.Format("+{0}", num);
        numberinfo.SetLabel(numberstring, trans.transform.localPosition);

        if (m_eventobectList.ContainsKey(trans))
        {
            numberinfo.WaitForEvent = true;
            m_eventobectList[trans] = numberinfo;
        }

        return numberinfo;
    }

    public static void AddWaitEvent(Transform trans,ActionDelegate func)
    {
        if (!m_eventobectList.ContainsKey(trans))
        {
            return;
        }
        
        // A registered target without a number runs the action immediately instead of waiting.
        if(m_eventobectList[trans] == null)
        {
            if (func != null)
            {
                func();
            }

            return;
        }

        // Several actions for the same number are chained and run together when it fades.
        if (m_eventobectList[trans].m_actionFunc == null)
        {
            m_eventobectList[trans].m_actionFunc = func;
        }
        else
        {
            m_eventobectList[trans].m_actionFunc += func;
        }


    }


}
