using UnityEngine;

public class PetInfo_NewState : GameState
{
	//펫 정보창은 UI에 따라 상태를 바꿔줌.
	//그래서 종류를 나눠봄.
	public enum e_UIType
	{
		NONE = 0,	//펫 기본 정보창
		INVEN = 1,	//펫이고 어디서 봤는지 정보를 넘겨야함.
	}

	public TabType m_CurruntTab = TabType.INFO;
	public enum TabType
	{
		INFO,
		EQUIP_ONE,		// Main Color
		EQUIP_TWO,		// Sub Color
		EQUIP_THREE,	// 성격
		EQUIP_FOUR,		// 비늘
	}

	void Awake()
	{
		Statetype			= StateType.Game_PetInfoUIState;
		UIPrefabsName		= "GameSquence/Pet_Info";
		PopupWindow			= true;		//백그라운드 색상변화 설정
	}
	
	#region 게임스테이트

	public e_UIType type
	{
		set;
		get;
	}

	private PetInfo m_Pet = null;
	public PetInfo Pet
	{
		set
		{
			m_Pet = value;
		}
		get
		{
			return m_Pet;
		}
	}

	public override void Enter ()
	{
		WindowManager.Instance.AddNoneUIBack(Statetype);
		SetUIPrefabs<PetInfo_New> ();
		AddWindowFocus ();
	}

	public void showwindow()
	{
		
	}

	/// <summary>
	/// Type is reset to NONE so a later opening starts as the basic info view unless the caller
	/// sets it again.
	/// </summary>
	public override void Exit ()
	{
		type = e_UIType.NONE;
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs ();
		WorldManager.Instance.StopFight = true;
	}

	/// <summary>
	/// Back first closes an open equipment pop-up and keeps this window; only when none was closed
	/// does the base back handling run.
	/// </summary>
	public override void ActionBackButton ()
	{
		PetInfo_New retUI = MySequence as PetInfo_New;
		if(retUI.CloseEquipItemPopup() == true)
			return;

		base.ActionBackButton ();
	}
	#endregion

}
