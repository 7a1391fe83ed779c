/*
 * Component for a pickup that starts its collect flow when enabled, clicked, or touched by an
 * object on CharacterLayer. WaitDestroy runs an overridable pickup animation, fires the assigned
 * callback and, when m_IsDestory is set, asks DropItemManager to remove the item. The base
 * animation is only a pause of WaitTime seconds; subclasses can replace it with their own
 * movement.
 */
using UnityEngine;
using System.Collections;

public class DropItem : MonoBehaviour
{
    private float m_WaitTime;
    private Callback m_GetCallBack;
    private bool m_IsComplite = false;
    protected bool m_IsDestory = true;


    public float WaitTime
    {
        set { m_WaitTime = value; }
        get { return m_WaitTime; }
    }


    public Callback GetCall
    {
        set { m_GetCallBack = value; }
        get { return m_GetCallBack; }
    }



    void OnItemClick()
    {
        StartCoroutine("WaitDestroy");
    }

    void OnTriggerEnter(Collider col)
    {   
        if (col.gameObject.layer != LayerMask.NameToLayer("CharacterLayer"))
            return;

        StartCoroutine("WaitDestroy");

    }

    protected virtual IEnumerator GetItemAnimation()
    {
        yield return new WaitForSeconds(m_WaitTime);

    }

    IEnumerator WaitDestroy()
    {
        // Wait one frame so a WaitTime assigned right after instantiation is in place.
        yield return null;
        yield return StartCoroutine("GetItemAnimation");

        if (m_GetCallBack != null)
        {
            m_GetCallBack();
            // Clearing the callback makes it fire at most once, even if WaitDestroy is started
            // again by a click, a trigger or a re-enable.
            m_GetCallBack = null;
        }

        if (m_IsDestory)
        {
            DropItemManager.Instance.DestroyItem(this);
        }
        m_IsComplite = true;
    }

    protected virtual void OnEnable()
    {
        if(m_IsComplite)
        {
            return;
        }
        StartCoroutine("WaitDestroy");
    }
}
