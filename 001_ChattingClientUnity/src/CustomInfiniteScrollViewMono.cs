using UnityEngine;

/// <summary>
/// Window script over a CustomInfiniteScrollView, which spawns rows of type T from its prefab as
/// they come into view. Subclasses call AwakeInfinite in Awake, then Initialize fills the list.
/// </summary>
public class CustomInfiniteScrollViewMono<T> : GameSeqence where T : InfiniteObjectInfo
{
	public GameObject m_MessageTargetObject { get; set; }
	public GameObject m_ScrollViewObject;
	public CustomInfiniteScrollView ScrollView { get; set; }

	public void AwakeInfinite()
	{
		ScrollView = m_ScrollViewObject.GetComponent<CustomInfiniteScrollView>();
		ScrollView.SetCall = InitObjectFunc;
	}

	/// <summary>
	/// Collects the rows already made (inactive ones too) and points their messages at the target.
	/// </summary>
	protected void InitInfinite()
	{
		foreach (T infiniteobj in m_ScrollViewObject.GetComponentsInChildren<T>(true))
			infiniteobj.MessageEventObject = MessageTarget;
	}

	GameObject MessageTarget
	{
		get { return m_MessageTargetObject == null ? gameObject : m_MessageTargetObject; }
	}

	protected virtual void InitObjectFunc(GameObject obj, int datapos)
	{
		InitObject(obj, datapos);
	}

	/// <summary>
	/// Fills the row spawned for datapos; rows are spawned lazily, so each one gets the message
	/// target here.
	/// </summary>
	protected virtual T InitObject(GameObject obj, int datapos)
	{
		T infiniteobj = obj.GetComponent<T>();
		if (infiniteobj != null)
			infiniteobj.MessageEventObject = MessageTarget;
		return infiniteobj;
	}

	protected virtual void InitDataInfinite()
	{
	}

	public virtual void Initialize()
	{
	}

	/// <summary>
	/// Remakes the rows for the current DataNum at the current scroll position.
	/// </summary>
	public virtual void ResetInitialize()
	{
		ScrollView.AllRemovePrefab();
		ScrollView.Init();
	}

	/// <summary>
	/// Remakes the rows and scrolls back to the first one.
	/// </summary>
	public virtual void Reset()
	{
		ScrollView.scroll.ResetPosition();
		ResetInitialize();
	}
}
