/*
 * Runs the character-select step of the game sequence. Enter asks for user info, and the reply
 * comes back through the handler registered in Start to GetUserInfoResult. That handler either
 * loads the select scene when the account has no characters, or sets the nickname and settles a
 * leader character, sending a select request when none is set. A successful select result goes to
 * OnSelectCharacterResultAction, which starts the game from any scene other than main or village.
 * RefreshSlot rebuilds the slot UI and hero selector from CharacterSelect.Instance.ChrList, and
 * RefreshPanel waits for the OK modal's panel before activating it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterSelectState : GameState
{
	public GameObject WebRect;

	/// <summary>
	/// Indexed in RefreshSlot by (prop.ID / 100) - 1, so only IDs 100 to 499 map to an entry; for
	/// example ID 201 gives index 1, a rotation of 160.
	/// </summary>
	public static float[] DefaultCharacterRotation = {195, 160, 200, 180};
	void Awake()
	{
		Statetype = StateType.Game_characterselect;
		UIPrefabsName = "GameSquence/Character_Start";
	}
	void Start() {
		// Ties the user-info reply to GetUserInfoResult, which must be in place before Enter's
		// request is answered.
		cPacketManager.Instance.AddHandler((uint)ePacketID.PKT_GetUserInfoResult, GetUserInfoResult);
		// Registers this GameObject for select-character results. OnSelectCharacterResultAction
		// unregisters it once GameStart has been called.
		cPacket.AddEventPanel((uint)ePacketID.PKT_SelectCharacterResult, gameObject);
	}
	
	public override void Enter()
	{
		// The reply arrives asynchronously in GetUserInfoResult, not here.
		cLinkManager.Instance.GetUserInfoReq(PlatformHelper.GetDeviceCountry());
	}

////////////////////////////////////////////////////////////////////////////
// function: packet result
/////

	void OnSelectCharacterResult() {
		PKT_SelectCharacterResult pkt = cPacketManager.Instance.SelectCharacterResult();
		// A failed select only shows the server's message; no scene change or equipment reset
		// follows.
		if (pkt.ResultCode != (ushort)cPacket.CoreResultCode.OK) {
			WindowManager.Instance.MessageBox(ModalType.ModalType_OK, PacketResultMessageTable.Msg(pkt), null);
			return;
		}
		OnSelectCharacterResultAction(pkt.CharacterUID);
	}

	private void OnSelectCharacterResultAction(long uid)
	{
        // In quest and time-attack battlefields a select result is ignored entirely.
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest) ||
			WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_TimeAttack)) {
            return;
        }
		// Outside the main and village scenes the select result starts the game. Inside them the
		// character is already in the world, so only its equipped attributes are reset for the
		// chosen UID.
		if (Main.Instance.LoadedLevelName() != DCSceneLoader.MAIN_SCENE_NAME &&
			Main.Instance.LoadedLevelName() != DCSceneLoader.VILLAGE_NAME)
		{
			Main.Instance.GameStart();
			cPacket.RemoveEventPanel((uint)ePacketID.PKT_SelectCharacterResult, gameObject);
		}
		else {
			if (WorldManager.Instance.MainCharacter != null) {
				WorldManager.Instance.MainCharacter.ResetEquipAttributeItem(uid);
			}
		}
	}

    public override void Exit() {
		StopCoroutine("WaitFindPanel");
    }

	void OnLevelWasLoaded(int level)
	{
		if (Main.Instance == null)
		{
			return;
		}

		if (Main.Instance.LoadedLevelName() != DCSceneLoader.SELECT_SCENE_NAME) {
			return;
		}
	}

	/// <summary>
	/// Returns -1 after showing an error box whose OK button restarts the game, and 0 otherwise.
	/// </summary>
	public int GetUserInfoResult(cPacket packet, string jsonpacket)
	{
		PKT_GetUserInfoResult pkt = (PKT_GetUserInfoResult)packet;

		if (pkt.ResultCode != (ushort)cPacket.CoreResultCode.OK) {
			WindowManager.Instance.MessageBox(ModalType.ModalType_OK, 
				PacketResultMessageTable.Msg(pkt), new Callback(PlatformHelper.Instance.RestartGame));
			return -1;
		}

		// An account with no characters gets the equipment and unique-material tables loaded
		// before the select scene is opened for character creation.
		if (pkt.CharacterCount <= 0)
		{
			Table<EquipItemInfoTable, EquipItemInfoProperty>.LoadTable();
			Table<UniqueMaterialTable, UniqueMaterialProperty>.LoadTable();
			Application.LoadLevel(DCSceneLoader.SELECT_SCENE_NAME);
		}
		else {
			Main.Instance.SetNickName(pkt.KaoNickName);
			ChatClient.Instance.MyName = GameUtil.GetNameLimited(Main.Instance.GetRealOrSubNickName(), 0);
			// With no leader set, the first character becomes leader. Its UID is written back into
			// the packet and a select request is sent, so the game start waits for the select
			// result. A known leader is acted on directly.
			if (pkt.LeaderCharacterUID == 0) {
				pkt.LeaderCharacterUID = pkt.Characters[0].CharacterUID;
				cLinkManager.Instance.SendCharacterSelect(pkt.Characters[0].CharacterUID);
			} else {
				OnSelectCharacterResultAction(pkt.LeaderCharacterUID);
			}
		}
		return 0;
	}

	/// <summary>
	/// Fills CharacterSelect.Instance.ChrList from the user-info packet, but only when no leader is
	/// set and at least one character exists. Characters missing from the character table are
	/// skipped, and existing list entries are reused rather than duplicated.
	/// </summary>
	public void InfoResult()
	{
		PKT_GetUserInfoResult pkt =(PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);

		if (pkt.LeaderCharacterUID!=0)
		{
			return;
		}

		if (pkt.CharacterCount <= 0)
		{
			return;
		}

		for (int i=0; i<pkt.Characters.Count; i++)
		{
			CharacterProperty proto = Table<CharacterTable, CharacterProperty>.GetProperty(pkt.Characters[i].Index);
			
			if ( null == proto)
			{
				continue;
			}
			
			CharacterProperty prop = CharacterSelect.Instance.ChrList.Find(rhs => rhs.ItemIndex == pkt.Characters[i].Index);
			
			if (null == prop)
			{
				prop = new CharacterProperty();
				CharacterSelect.Instance.ChrList.Add(prop);
			}

			uint mesh = pkt.Characters[i].EquipSkin;

			ItemProperty item = Table<ItemTable, ItemProperty>.GetProperty((int)mesh);
			// The base character data is used when the equipped skin has no item entry, matches
			// the character's own mesh, or is the all-type skin. Otherwise the character data for
			// the skin's mesh ID is copied, so the displayed model follows the skin.
			if (item == null || item.meshID == proto.ID || item.meshID == EquipSetTable.ALLTYPE_SKINID) {
				GameUtil.DeepCopy(proto, prop);
			} else {
				GameUtil.DeepCopy(Table<CharacterTable, CharacterProperty>.GetProperty(item.meshID), prop);
			}

            prop.m_enchantCharacterLife = pkt.Characters[i].Enchant.Enchant_0;
            prop.m_enchantCharacterMana = pkt.Characters[i].Enchant.Enchant_1;
            prop.m_enchantCharacterLifeRecover = pkt.Characters[i].Enchant.Enchant_2;
            prop.m_enchantCharacterManaRecover = pkt.Characters[i].Enchant.Enchant_3;

			// The packet level is zero-based; a CharLevel of 0 is stored, and later shown in
			// RefreshSlot, as level 1.
			prop.Level = pkt.UserInfo2Game.CharLevel + 1;
			prop.Name = Main.Instance.GetRealOrSubNickName();
		}
	}
	private CharacterDataInfo GetEquips(ushort id)
	{
		PKT_GetUserInfoResult pkt =(PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		// List.Find yields null when no character has this Index.
		CharacterDataInfo characterDataInfo = pkt.Characters.Find(x=>x.Index == id);
		return characterDataInfo;
	}

	public void RefreshPanel() {
		// If the OK modal has no panel yet, activation is deferred to WaitFindPanel instead of
		// indexing an empty list.
		if (WindowManager.Instance.windows[(int)ModalType.ModalType_OK].panel.Count <= 0) {
			StartCoroutine(WaitFindPanel(0.5f));
			return;
		}
		UIPanel panel = WindowManager.Instance.windows[(int)ModalType.ModalType_OK].panel[0];
		panel.SendMessage("OnActivateWindow", SendMessageOptions.DontRequireReceiver);
	}

	private IEnumerator WaitFindPanel(float waittime) {
		yield return new WaitForSeconds(waittime);
		// After the first 0.5 s wait, rechecks every 0.1 s with no limit until a panel exists,
		// then activates only the first panel.
		while(true) {
			if (WindowManager.Instance.windows[(int)ModalType.ModalType_OK].panel.Count <= 0) {
				yield return new WaitForSeconds(0.1f);
				continue;
			}
			UIPanel panel = WindowManager.Instance.windows[(int)ModalType.ModalType_OK].panel[0];
			panel.SendMessage("OnActivateWindow", SendMessageOptions.DontRequireReceiver);
			break;
		}
	}

	public void RefreshSlot()
	{
		UITable table = WindowManager.Instance.getTable(UIIndex);
		
		foreach (Transform child in table.children)
		{
			UICharSlot uiSlot = child.GetComponent<UICharSlot>();
			uiSlot.Reset();
		}
		
		int lack = CharacterSelect.Instance.ChrList.Count - table.children.Count+1;
		lack = 0;
		// Requires the table to have at least one child slot.
		Transform clone = table.children[0];
		
		for (int i = 0; i < lack; i++)
		{
			NGUITools.AddChild(table.gameObject, clone.gameObject);
		}
		
		table.Reposition();
		
		PKT_GetUserInfoResult pkt = cLinkManager.Instance.GetComponent<PKT_GetUserInfoResult>();
		
		// Adds at most one placeholder entry, carrying only the nickname, when the packet has more
		// characters than the list.
		if ( CharacterSelect.Instance.ChrList.Count < pkt.Characters.Count ) {
			CharacterProperty newChar = new CharacterProperty();
			newChar.Name = Main.Instance.GetRealOrSubNickName();
			CharacterSelect.Instance.ChrList.Add(newChar);
			
		}
		
		// The selector is cleared first so each refresh adds exactly one hero item per list entry.
		CharacterSelect.Instance.m_chrSelector.ClearHeroItem();
		
		for (int i = 0; i < CharacterSelect.Instance.ChrList.Count; i++)
		{
			CharacterProperty prop = CharacterSelect.Instance.ChrList[i];

			// Assumes the table has a child slot for every list entry, since no slots are created
			// above.
			UICharSlot slot = table.children[i].GetComponent<UICharSlot>();
			slot.DefaultRotation = DefaultCharacterRotation[(prop.ID / 100) -1];
			HeroItem item = new HeroItem();
			item.prob = prop;
			// Every hero item receives the leader's data info, not per-character data.
			item.chrdatainfo = pkt.GetLeaderCharacterDataInfo();
			item.slot = slot.transform;
			item.itemlist = Table<EquipSetTable, EquipSet>.GetProperty(prop.ID);

			CharacterSelect.Instance.m_chrSelector.AddHeroItem(item);
			
			slot.SendMessage("SetProperty", new MessageParams{info = prop}, SendMessageOptions.DontRequireReceiver);
			
			slot.charname.text = prop.Name;
			slot.level_title.text = Table<InGameMessageTable, GameMessage>.GetProperty("UI_LEVEL_STATIC").text;
			slot.level.text = prop.Level.ToString();
		}
		CharacterSelect.Instance.m_chrSelector.SetSelectHero();
		// Clicking the first slot selects it as the displayed character; an empty list leaves
		// nothing displayed.
		if (CharacterSelect.Instance.ChrList.Count > 0)
		{
			table.children[0].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			CharacterSelect.Instance.DisplayChr = null;
		}
		
	}
	/// <summary>
	/// Clears the focus, the name field and the displayed character before rebuilding the slots
	/// from the current list.
	/// </summary>
	void DeleteSlot()
	{
		WindowManager.Instance.EnableFocusInChildren();
		CharacterSelect.Instance.m_CharName.text = string.Empty;
		CharacterSelect.Instance.DisplayChr = null;

		RefreshSlot();
	}
}
