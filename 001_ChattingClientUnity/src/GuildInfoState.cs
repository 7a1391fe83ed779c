/*
 * Game state for the guild info popup: it carries the GuildInfoForUser that GuildInfoSequence
 * displays, defines the relation and tab enums, and loads or removes the popup prefab on Enter and
 * Exit.
 */
using net.fenreto.dreamc.proto;
using UnityEngine;

public class GuildInfoState : GameState {
	public GuildInfoForUser guildInfo;

	public enum GuildInfoType
	{
		NONE = 0,
		INVITE,
		JOINING,
		NOJOIN,
	}

	public enum TABTYPE
	{
		GuildInfo = 0,
		GuildMember,
	}

	void Awake() {
		Statetype = StateType.Game_GuildInfoState;
		UIPrefabsName = "GameSquence/Guild_Info_Popup";

		PopupWindow = true;
	}

	public override void Enter() {
		this.SetUIPrefabs<GuildInfoSequence>();
		ChangeWindowFocus();
	}

	public override void Exit() {
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
