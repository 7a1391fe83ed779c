/*
 * Pins the parent's local rotation to its value at Start and writes it back on any frame where
 * something else has changed it.
 */
using UnityEngine;

public class WallCollider : MonoBehaviour 
{
    private Quaternion m_rotate;
    private Transform m_targetTransform;
	void Start () 
    {
        m_targetTransform = transform.parent.gameObject.transform;
        m_rotate = m_targetTransform.localRotation;
	}
	
	void Update () 
    {
        if(m_targetTransform.localRotation != m_rotate)
            m_targetTransform.localRotation = m_rotate;
	}
}
