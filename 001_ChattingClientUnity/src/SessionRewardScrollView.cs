using UnityEngine;
using net.fenreto.dreamc.proto;

public class SessionRewardScrollView : InfiniteScrollViewMono<SessionRewardObjectInfo>
{
	// Use this for initialization
	void Awake () 
	{
		AwakeInfinite();
	}

	public override void Initialize()
	{
		InitInfinite();
		InitDataInfinite();
	}

	/// <summary> 스크롤 뷰에 데이터를 삽입한다 </summary>
	protected override void InitDataInfinite()
	{	
		// One row per reward tier in the table, in table order.
		ScrollView.DataNum	= Table<SeizerRankRewardTable, SeizerRankRewardProperty>.DataList.Length;
	
		ScrollView.InitData();
	}

	/// <param name="obj">스크롤뷰에 들어갈 오브젝트</param>
	/// <param name="datapos">데이터 색인</param>
	/// <returns>생성된 오브젝트에 데이터를 넣어 반환한다</returns>
	protected override SessionRewardObjectInfo InitObject(GameObject obj, int datapos)
	{
		SessionRewardObjectInfo simple = base.InitObject(obj, datapos);

		if (null == simple) 
		{
			obj.SetActive(false);
			return null;
		}
		obj.SetActive(true);
		simple.Init(Table<SeizerRankRewardTable, SeizerRankRewardProperty>.DataList[datapos]);
		return simple;
	}
}
