using UnityEngine;

public class UIAnimationState : GameState
{
	public enum Type
	{
		NONE,
	    CASTITEM			,
		CASTPET				,
		CAST_UNIQUE			,	// 유니크 재료 뽑기 제작
		PETENCHANT			,
		PETCOMBINE			,
		PETAWAKEN			,
		ITEMENCHANT			,
		ITEMCOMBINE			,
		LUCKYCHESTITEM		,
		UNIQUE_SKILLBOOK_COBINE,
		UNIQUE_UPGRADE		,
		GETPETREWARD		,	// 펫 획득 보상 UI
		UNIQUE_RUNE_COBINE
#if UNITY_IPHONE
		,
		MAX					,
#else
		,
		MAX
#endif
	}

	private	object	m_ResultInfo;
	public	object ResultInfo	
	{ 
		get { return m_ResultInfo; } 
		set { m_ResultInfo = value; }
	}
		
	public	UIAnimationState.Type		type;
	public bool IsRetry;
	
	void Awake()
	{
		Statetype	= StateType.Game_UIAnimationState;
		UIPrefabsName		= "GameSquence/UIAnimation";
		PopupWindow			= true;
	}
	
	public override void Enter()
	{
		UIAnimationSequence sequence	= SetUIPrefabs<UIAnimationSequence>();
		sequence.m_Type					= type;
		sequence.m_ResultInfo			= m_ResultInfo;
		WindowManager.Instance.AddNoneUIBack(Statetype);
		
		AddWindowFocus();
		
		// 로비에서만 배경 숨김처리
		if(DCSceneLoader.Instance.IsInLobby())
		{
			SingletonMonoBehaviour<MainBackground>.Instance.AllBackGround(false);
		}
	}
	
	public void showwindow()
	{
	}
	
	public override void Exit()
	{ 
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs(); 
		ResultInfo = null;
		
		// 로비에서만 배경 복구처리
		if(DCSceneLoader.Instance.IsInLobby())
		{ 
			SingletonMonoBehaviour<MainBackground>.Instance.SetChangeOnlyBackGround(true);
		}
		
		IsRetry					= false;
	}
	
	public override bool CheckTutorialSequenceCondition(int group, int step)
	{	
		return MySequence.CheckTutorialSequenceCondition(group, step);		
	}
}
