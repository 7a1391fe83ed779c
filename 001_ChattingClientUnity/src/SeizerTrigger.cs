/*
 * Holds a trigger ID and SeizerSpawn data; SpawnInfo reads and writes the public m_SpawnInfo
 * field.
 */
using UnityEngine;

public class SeizerTrigger : MonoBehaviour
{
    public SeizerSpawn SpawnInfo
    {
        get
        {
            return m_SpawnInfo;
        }

        set
        {
            m_SpawnInfo = value;
        }
    }

    public int TriggerID;
    public SeizerSpawn m_SpawnInfo = new SeizerSpawn();
}
