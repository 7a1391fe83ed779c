/*
 * Game state for the friend list popup. Entering calls FriendManager.RemoveDummy and builds the
 * FriendListSequence UI. Exiting falls back the window stack and removes that UI.
 */
using UnityEngine;

public class FriendListUIState : GameState
{
	/// <summary>
	/// Values double as indexes into FriendListSequence's tab lists and as its bitmask positions.
	/// </summary>
	public enum TABTYPE
	{
		MYFriend = 0,
		SocialGameFriend,
		GameFriendInvite,
		SocialFriendInvite,
	}

	private BuddyInfo m_SelectBuddy;
	private bool m_GiftGo;

	public BuddyInfo SelectBuddy
	{
		get
		{
			return m_SelectBuddy;
		}
		set
		{
			m_SelectBuddy = value;
		}
	}

	public bool GiftGo
	{
		get
		{
			return m_GiftGo;
		}
		set
		{
			m_GiftGo = value;
		}
	}

	void Awake()
	{
		Statetype = StateType.Game_FriendListUIState;
		UIPrefabsName = "GameSquence/Friend_list";
		PopupWindow = true;
	}

	public override void Enter()
	{
		SingletonMonoBehaviour<FriendManager>.Instance.RemoveDummy();
		SetUIPrefabs<FriendListSequence>();
		AddWindowFocus();
	}

	public void showwindow()
	{
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
