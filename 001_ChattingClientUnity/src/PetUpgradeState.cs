/*
 * Game state for the pet enchant popup. Awake sets its state type, prefab path and popup flag.
 * Enter builds the PetUpgradeSequence UI and adds window focus. Exit calls WindowManager.FallBack
 * and then removes that UI. Pet and Type only store values for other code to read.
 */
using UnityEngine;
using net.fenreto.dreamc;

public class PetUpgradeState : GameState {

	public enum Upgrade_Type
	{
		NONE,
		ENCHANT,
		SKILL,
		ENCHANT_SKILL,
	}
	
    PetInfo m_Pet;
    Upgrade_Type m_Type;
    public PetInfo Pet
    {
        get
        {
            return m_Pet;
        }
        set
        {
            m_Pet = value;
        }
    }

    public Upgrade_Type Type
    {
        get
        {
            return m_Type;
        }
        set
        {
            m_Type = value;
        }
    }


	private void Awake()
	{
		Statetype = StateType.Game_PetUpgradeUIState;
		UIPrefabsName = "GameSquence/Pet_Enchant";
		PopupWindow = true;
	}
	
	public override void Enter()
	{
		SetUIPrefabs<PetUpgradeSequence>();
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
