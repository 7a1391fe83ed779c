/// <summary>
/// Guard tower purchase popup. SetInfo takes the tower SeizerManager returns for argument 1 and
/// looks up its type and level. These give the guard tower count, a level-specific sub text chosen
/// by message key suffix, and the button price from the control table. The icon comes from the
/// character whose ID matches the battle table's TOWERID for that level, and the old icon stays if
/// either lookup fails. OK and No forward OnOK or OnCancel to the modal base.
/// </summary>
public class UIPopupSeizerShieldTower : ModalPanel
{
	public UILabel m_lbTitle;
	public UILabel m_lbMain;
	public UILabel m_lbSub;
	public UILabel m_lbBtn;

	public UISprite m_sptIcon;

	void Awake()
	{
		m_modalType = ModalType.ModalType_SeizerShieldTower;
	}

	public void SetInfo(int price)
	{
		var tower = SingletonMonoBehaviour<SeizerManager>.Instance.GetSeizerTower(1);
		var towerProperty = SeizerTowerInfoTable.GetTowerInfoProerty(tower.TowerID);
		var towerControlProperty = SeizerTowerControlTable.GetTowerControlProperty((int)towerProperty.TowerType, tower.Level);

		m_lbTitle.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MENU_DEFENCE_TOWER").text;
		m_lbMain.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_GUARD_TOWER_TEXT").text, towerControlProperty.GuardTower_Num);
		m_lbSub.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_GUARD_TOWER_LEVEL" + tower.Level.ToString()).text;
		m_lbBtn.text = towerControlProperty.GuardTower_Price.ToString();

		var battleProperty = NonePropertyTable<SeizerTowerBattleTable>.Instacne.GetProperty(tower.Level);

		if (battleProperty != null)
		{
			CharacterProperty tmpProperty = Table<CharacterTable, CharacterProperty>.TableList.Find(x => x.ID == battleProperty.TOWERID);

			if (tmpProperty != null)
			{
				m_sptIcon.spriteName = tmpProperty.IconName;
			}
		}
	}

	public void OnClickOk()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnOK");
	}

	public void OnClickNo()
	{
		WindowManager.Instance.Modalbase.SendMessage("OnCancel");
	}
}
