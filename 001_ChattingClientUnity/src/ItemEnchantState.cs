/// <summary>
/// Game state that opens the ItemEnchant popup prefab driven by ItemEnchantSequence on Enter and
/// falls back to the prior window on Exit; MainItem, pos and UID are read when the sequence
/// initializes.
/// </summary>
public class ItemEnchantState : GameState
{
	public ItemInfo MainItem { get; set; }
	public PKT_EnchantItem.eEnchantPOS pos { get; set; }
	public long UID { get; set; }

    void Awake()
    {
        Statetype = StateType.Game_ItemEnchantState;
        UIPrefabsName = "GameSquence/ItemEnchant";
        PopupWindow = true;
    }
    
    public override void DataReset()
    {
        base.DataReset();
    }

	public override void Enter()
	{
		this.SetUIPrefabs<ItemEnchantSequence>();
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
