/*
 * Holds an AIHPTransData together with a used flag and a one-time-play flag; the used flag can
 * only be changed through SetUsed.
 */
using UnityEngine;

public class AITransData{
    public AIHPTransData trans = null;
    private bool used = false;

    private bool m_onetimePlay;

    public bool OneTimePlay
    {
        get
        {
            return m_onetimePlay;
        }

        set
        {
            m_onetimePlay = value;
        }

    }

    public bool Used { get { return used; } }
    public void SetUsed(bool use) { used = use; }
}
