/*
 * Popup game state that loads the Pet_Awakening prefab with a PetAwakenSequence on entry and
 * removes it on exit. The caller sets Pet beforehand for the sequence to read.
 */
using UnityEngine;



public class PetAwakenState : GameState
{
    PetInfo m_Pet;

    /// <summary>
    /// Read by PetAwakenSequence.Initialize, so it must be set before the window activates.
    /// </summary>
    public PetInfo Pet { get { return m_Pet; } set { m_Pet = value; } }


    void Awake()
    {
        Statetype = StateType.Game_PetAwakenUIState;
        UIPrefabsName = "GameSquence/Pet_Awakening";
        PopupWindow = true;
    }

    public override void Enter()
    {
        SetUIPrefabs<PetAwakenSequence>();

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
