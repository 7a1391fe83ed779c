/*
 * A serializable record holding an e_RealTime value, a prefab name, a modal type, a step and a
 * group. The constructor clears every field except the modal type.
 */
using UnityEngine;

[System.Serializable]
public class RealTimeLoad
{
    public e_RealTime m_eRealTime;
	public string m_PrefabName;
	public ModalType m_ModlaType;
	public int Step;
	public int Group;

    public RealTimeLoad()
    {
        m_eRealTime = e_RealTime.None;
        m_PrefabName = string.Empty;
        Group = 0;
        Step = 0;
    }
}
