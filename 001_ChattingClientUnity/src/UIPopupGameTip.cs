/*
 * A tip popup whose buttons close it, show the top info panel, reset the in-game prefabs and jump
 * to the inventory, pet management or shop, while Setting only lays out the title again.
 */
using UnityEngine;

public class UIPopupGameTip : MonoBehaviour
{
	public UIRepositionScript m_TitleReposition;

	public void Setting()
	{
		this.m_TitleReposition.Reposition();
	}

	private void OnBtnCharAdmin()
	{
		WindowManager.Instance.FallBack();
		TopinfoPanel.Instance.gameObject.SetActive(true);
		InGameState.InitPrefab();
		IngamePlay.Instance.GotoInventory();
	}

	private void OnBtnPetAdmin()
	{
		WindowManager.Instance.FallBack();
		TopinfoPanel.Instance.gameObject.SetActive(true);
		InGameState.InitPrefab();
		IngamePlay.Instance.GotoPetAdmin();
	}

	private void OnBtnShop()
	{
		WindowManager.Instance.FallBack();
		TopinfoPanel.Instance.gameObject.SetActive(true);
		InGameState.InitPrefab();
		IngamePlay.Instance.GotoShop();
		// Entering the shop from the lobby also turns off the lobby backgrounds.
		if (DCSceneLoader.Instance.IsInLobby())
		{
			SingletonMonoBehaviour<MainBackground>.Instance.AllBackGround(false);
		}
	}

	private void OnBtnClose()
	{
		WindowManager.Instance.FallBack();
	}
}
