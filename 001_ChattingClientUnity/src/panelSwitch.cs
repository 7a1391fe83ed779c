/*
 * Shows one UI panel at a time, picked by PanelState, and refreshes window conditions after each
 * switch.
 */
using UnityEngine;
using System.Collections.Generic;

public class panelSwitch : MonoBehaviour {

    public enum PanelState
    {
        PanelState_Town = 0,
        PanelState_Dungeon = 1,

        PanelState_Max = 2
    }

    public List<UIPanel> pannels; //패널 배열로 순서대로 넣고 관리함
    private UIPanel currentPannel;

    public  void SetPanel(PanelState state)
    {
        foreach (UIPanel pannel in pannels)
        {
            pannel.enabled = false;
            pannel.gameObject.SetActive(false);
        }

        // The index is the enum value, so pannels must hold the town panel at 0 and the dungeon
        // panel at 1. The town panel also needs a UIMainPanel component.
        currentPannel = pannels[(int)state];

        currentPannel.enabled = true;
        currentPannel.gameObject.SetActive(true);

        if(state == PanelState.PanelState_Town)
        {
            currentPannel.gameObject.GetComponent<UIMainPanel>().SetMenuButtons();
        }

        WindowManager.Instance.SetConditionUI();
    }
        
    
    // Use this for initialization
    void Start ()
    {
	
	}

    //테스트용
    private void GotoHighMenu()
    {
        IngamePlay.Instance.GotoHighMenu();
    }

}
