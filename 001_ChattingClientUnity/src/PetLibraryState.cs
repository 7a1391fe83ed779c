/*
 * Game state that loads the pet library UI prefab on Enter and removes it on Exit. It also holds
 * the tab that PetLibrarySequence opens on.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetLibraryState : GameState
{
    PetLibrarySequence.TOGGLE m_Tab;
    public PetLibrarySequence.TOGGLE Tab
    {
        get { return m_Tab; }
        set { m_Tab = value; }
    }

    PetLibrarySequence m_sequnce;
    List<long> NewPetBookList = new List<long>();

   
    void Awake()
    {
        NewPetBookList.Clear();

        UIPrefabsName = "GameSquence/PetBookUI_Ver01";
        Statetype = StateType.Game_PetLibraryState;
    }

    public override void Enter()
    {
        m_sequnce = SetUIPrefabs<PetLibrarySequence>();
        AddWindowFocus();
    }

    public void showwindow()
    {
    }


    public override void Exit()
    {
        // Resetting the stored tab on Exit makes the next entry open on the pet book unless Tab is
        // set again.
        m_Tab = PetLibrarySequence.TOGGLE.PETBOOK;
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }

    public override void DataReset()
    {
        // A data reset is passed to the sequence, which reloads set rewards only after one has
        // been taken.
        m_sequnce.ReSetPetSetReward();
    }
    
}
