/*
 * Game state that opens the shop UI prefab as a popup window, hands its shop number to the
 * ShopUISequence and asks the IAP manager to check remaining transactions on entry. It stores the
 * tab type and a first-tab bit mask that the sequence reads and writes.
 */
using UnityEngine;


public class ShopState : GameState
{
    int m_ShopNum = 0;
    SHOPTAB_TYPE m_tabType;
    int m_firstTab = 0;

    void Awake()
    {
        Statetype = StateType.Game_shopstate;
        UIPrefabsName = "GameSquence/ShopUI";
        PopupWindow = true;
    }

    public int ShopNum
    {
        set { m_ShopNum = value; }
        get { return m_ShopNum; }
    }

    public SHOPTAB_TYPE TabType
    {
        set 
        { 
			// When the config's onCBT_Treasure is 0, a GEM request is stored as GOLD.
			if(LoadCDNConfigJSON.Instance.GetData().onCBT_Treasure == 0 && value == SHOPTAB_TYPE.GEM)
			{
				m_tabType = SHOPTAB_TYPE.GOLD;
			}
			else
			{
				m_tabType = value;	
			}		
        }
        get { return m_tabType; }
    }

    public int FirstTab
    {
        get { return m_firstTab; }
        set { m_firstTab = value; }
    }

    public override void Enter()
    {
        showwindow();
		SingletonMonoBehaviourWithName<IAPManager>.Instance.CheckRemainTransactions ();
    }

	public void showwindow()
	{
		if(TopinfoPanel.Instance.gameObject.activeSelf == false)
			TopinfoPanel.Instance.gameObject.SetActive(true);
		
		var seq = this.SetUIPrefabs<ShopUISequence>();
		seq.ShopNum = m_ShopNum;
		AddWindowFocus();
	}
	

    public override void Exit()
    {
        // Resetting here means the next Enter shows shop 0 unless ShopNum is set again first.
        m_ShopNum = 0;
        WindowManager.Instance.FallBack();
        RemoveUIPrefabs();
    }
	
	public void ChangeTab()
	{
		ShopUISequence seq = MySequence as ShopUISequence;
        seq.SendMessage("OnActivateWindow", SendMessageOptions.DontRequireReceiver);
	}
}
