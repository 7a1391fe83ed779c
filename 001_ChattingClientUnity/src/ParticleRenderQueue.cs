/*
 * On Awake, passes this object to GameObjGenerator's particle render setup, adding m_RenderQueue
 * only when it is nonzero.
 */
using UnityEngine;

public class ParticleRenderQueue : MonoBehaviour
{
    public int m_RenderQueue = 0;
    void Awake()
    {
        if (m_RenderQueue == 0)
        {
            GameObjGenerator.Instance.SetParticleRender(this.gameObject);
        }
        else
        {
            GameObjGenerator.Instance.SetParticleRender(this.gameObject, m_RenderQueue);
        }
    }


}
