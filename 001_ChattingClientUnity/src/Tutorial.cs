using UnityEngine;

[AddComponentMenu("")]
public abstract class Tutorial : MonoBehaviour
{
	protected const string StrLayer = "BOT";
	public TutorialType m_TutoType;
	public int Step;
	public TutoSave m_Save;
    public bool m_bPreSave;
    public int m_SequnceGroup;
    // Serialized: the engine always fills them, with defaults when the prefab sets nothing.
    public RealTimeLoad m_myRealTime = new RealTimeLoad();
    public RealTimeLoad m_NexRealTime = new RealTimeLoad();
    [HideInInspector]
    public GameObject TargetObject;
    public Vector3 m_OffSet;
    public bool IsSeizerMainButton = false;
    public bool m_OnSkipCancle = false;

    /// <summary>
    /// 튜토리얼 초기화 및 시작.
    /// </summary>
    public abstract void Init();
	
	/// <summary>
	/// 다음 튜토리얼로 넘어 간다.
	/// </summary>
	public abstract void Next();

	/// <summary>
	/// 튜토리얼 종료.
	/// </summary>
	public abstract void Exit();
}
