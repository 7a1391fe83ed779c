/*
 * Character and inventory screen. Callers set the tab and character properties and then enter.
 * Enter loads the Char_Info_New prefab, copies those settings into the newInventory sequence and
 * its character and unique tabs, and focuses the window. Exit resets the settings to the Awake
 * defaults before removing the UI, so each entry needs its settings set again.
 */
using System;
using UnityEngine;

public class InventoryState : GameState
{
	/// <summary>
	/// Zero means the leader character from the user info result.
	/// </summary>
	public int ViewCharacterIndex{get;set;}
	public CharacterProperty characterProperty {get;set;}
    public int FirstTab{get;set;}
	public newInventory.TabType TabType{get;set;}
	public UniqueAdmin.TAB UniqueAdminTabType{get;set;}
	public CharacterAdmin.TAB CharacterAdminTabType{get;set;}


	public int UniqueFirstTab = 0;
    void Awake()
    {
        this.Statetype = StateType.Game_inventorystate;
        this.UIPrefabsName = "GameSquence/Char_Info_New";
		TabType = newInventory.TabType.CharacterAdmin;
		UniqueAdminTabType = UniqueAdmin.TAB.Info;
		CharacterAdminTabType = CharacterAdmin.TAB.INFO;
    }

    public override void DataReset()
    {
        base.DataReset();
        this.MySequence.SendMessage("OnActivateWindow");
    }

    public override void Enter()
    {
		MainBackground.Instance.MainCameraEnable(true);
		WindowManager.Instance.AddNoneUIBack(this.Statetype);
		MainBackground.Instance.SetChangeOnlyBackGround(true);

        newInventory inventory = this.SetUIPrefabs<newInventory>();
        // The first tab is assumed to be the CharacterAdmin view that the character settings go
        // to.
        CharacterAdmin characterAdmin = inventory.m_Tabs[0] as CharacterAdmin;
		inventory.Tabtype = TabType;
        characterAdmin.InvenType = CharacterAdmin.INVEN_TYPE.Admin_Char;
        characterAdmin.ViewCharacterIndex = (ViewCharacterIndex == 0 ? cPacketManager.Instance.GetUserInfoResult().GetLeaderCharacterDataInfo().Index : ViewCharacterIndex);
		characterAdmin.Tabtype = CharacterAdminTabType;

		inventory.uniqueAdmin.Tabtype = UniqueAdminTabType;
		
        UniqueFirstTab = 0;
        this.AddWindowFocus();
    }

    public override void Exit()
	{
		ViewCharacterIndex = 0; 
		TabType = newInventory.TabType.CharacterAdmin;
		UniqueAdminTabType = UniqueAdmin.TAB.Info;
		CharacterAdminTabType = CharacterAdmin.TAB.INFO;
        WindowManager.Instance.FallBack();
        this.RemoveUIPrefabs();
    }
	/// <summary>
	/// Back first closes an open equip item popup. Next it runs a pending character-select callback
	/// once. Only then does it fall back to GameState's handling.
	/// </summary>
	public override void ActionBackButton()
	{
		newInventory inventory = (newInventory)this.MySequence;
		if( inventory.characterAdmin.CloseEquipItemPopup() ) return;
		if(TopinfoPanel.Instance.callBackChacterSeleclt != null)
		{
			TopinfoPanel.Instance.callBackChacterSeleclt();
			TopinfoPanel.Instance.callBackChacterSeleclt = null;
		}
		else
			base.ActionBackButton();
	}
}
