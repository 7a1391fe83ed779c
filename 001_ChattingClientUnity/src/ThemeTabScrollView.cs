using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The theme tabs of the stage select, one per ThemeDic entry (theme -> open for StageLevel).
/// </summary>
public class ThemeTabScrollView : CustomInfiniteScrollViewMono<ThemeTabItem>
{
	public int SelectTheme { get; set; }

	/// <summary>
	/// The difficulty ThemeDic was filled for.
	/// </summary>
	public e_STAGE_LEVEL StageLevel { get; set; }

	Dictionary<int, bool> m_ThemeDic = new Dictionary<int, bool>();
	public Dictionary<int, bool> ThemeDic { get { return m_ThemeDic; } }

	void Awake()
	{
		AwakeInfinite();
	}

	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}

	protected override void InitDataInfinite()
	{
		ScrollView.DataNum = m_ThemeDic.Count;
		ScrollView.Init();
	}

	protected override ThemeTabItem InitObject(GameObject obj, int datapos)
	{
		ThemeTabItem item = base.InitObject(obj, datapos);
		if (item == null || !m_ThemeDic.ContainsKey(datapos))
		{
			obj.SetActive(false);
			return null;
		}

		obj.SetActive(true);
		item.SetUI(datapos, m_ThemeDic[datapos], datapos == SelectTheme);
		return item;
	}
}
