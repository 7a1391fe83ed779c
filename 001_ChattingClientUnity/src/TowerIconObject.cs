/*
 * Caches its own GameObject and Transform on Awake, and shows or hides a tower icon through
 * IsView, which acts only when the value changes.
 */
using UnityEngine;

public class TowerIconObject : MonoBehaviour
{
    public GameObject m_MyObject;
    public Transform m_MyTrans;
    public SeizerTowerIcon m_TowerIcon;

    private bool m_isView = false;
    public bool IsView
    {

        get { return m_isView; }
        set
        {
            if (m_isView == value)
                return;

            m_TowerIcon.MyObject.SetActive(value);
            if (value)
                m_TowerIcon.TowerNumber = m_TowerIcon.TowerNumber;
            m_isView = value;
        }
    }
    void Awake()
    {
        m_MyObject = this.gameObject;
        m_MyTrans = this.transform;
    }
}
