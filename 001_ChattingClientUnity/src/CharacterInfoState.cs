/*
 * Game state that holds the pet, the character data and the pet flag that CharacterInfoSequence
 * reads on activation. Enter loads the CharacterShowUI prefab with that sequence; Exit calls the
 * window fallback and removes the prefab.
 */
using UnityEngine;

public class CharacterInfoState : GameState
{    
	public PetInfo Pet;
	public CharacterDataInfo ChaDataInfo;
	public bool IsPet;

    void Awake()
    {
        Statetype = StateType.Game_CharacterInfoState;
        UIPrefabsName = "GameSquence/CharacterShowUI";
        PopupWindow = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<CharacterInfoSequence>();
        ChangeWindowFocus();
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
