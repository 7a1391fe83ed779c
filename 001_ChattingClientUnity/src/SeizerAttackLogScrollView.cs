using UnityEngine;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

public class SeizerAttackLogScrollView : InfiniteScrollViewMono<SeizerAttackRecordInfo>
{
	public Dictionary<SEIZER_RESOURCE_TYPE, int>	ResourceList{get;set;}
	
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
		ScrollView.DataNum	= ResourceList.Count;
		ScrollView.InitData();
	}

	/// <param name="obj">스크롤뷰에 들어갈 오브젝트</param>
	/// <param name="datapos">데이터 색인</param>
	/// <returns>생성된 오브젝트에 데이터를 넣어 반환한다</returns>
	protected override SeizerAttackRecordInfo InitObject(GameObject obj, int datapos)
	{
		SeizerAttackRecordInfo simple			= base.InitObject(obj, datapos);

		if (null == simple) 
			return null;

		// A dictionary cannot be indexed by position, so the loop walks datapos entries and
		// displays entry number datapos in enumeration order.
		Dictionary<SEIZER_RESOURCE_TYPE, int>.Enumerator iter	= ResourceList.GetEnumerator();
		while(iter.MoveNext())
		{
			if(datapos-- <= 0)
				break;
		}
		simple.Init(iter.Current.Key, iter.Current.Value);
		return simple;
	}
}
