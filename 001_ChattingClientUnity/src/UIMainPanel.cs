using UnityEngine;

/// <summary>
/// The town's main menu panel: the marks on its buttons (mail, seizer, guild support, the
/// thirty-day package) and the event and guild buff icons, refreshed from the user info.
/// </summary>
public class UIMainPanel : MonoBehaviour
{
	public static UIMainPanel Instance { get; private set; }

	public UIAtlas GameUIAtlas;
	public bool m_MainMenuOpen;			// the expanded main menu is showing

	public GameObject m_MailNew;
	public GameObject m_SeizerButton;
	public GameObject m_SeizerNew;
	public GameObject m_GuildSupportIcon;
	public UILabel m_GuildSupportLabel;
	public GameObject m_SmartThirtyDayButton;
	public UISprite m_EventBuffIcon;
	public UISprite m_GuildBuffIcon;

	bool m_seizerNewView = true;

	// The seizer button's "new" mark, shown until the seizer screen is entered.
	public bool SeizerNewView
	{
		get { return m_seizerNewView; }
		set
		{
			m_seizerNewView = value;
			CheckSeizerObject();
		}
	}

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this)
			Instance = null;
	}

	static PKT_GetUserInfoResult UserInfo
	{
		get { return cPacketManager.Instance == null ? null : cPacketManager.Instance.GetUserInfoResult(); }
	}

	static void SetActive(GameObject go, bool active)
	{
		if (go != null)
			go.SetActive(active);
	}

	public void SetMenuButtons()
	{
		SetActive(m_MailNew, IngamePlay.Instance != null && IngamePlay.Instance.IsExistMail);
		CheckSeizerObject();
		SetGuildSupportIcon();
		SetSmartThirtyDay();
	}

	// The seizer opens once a character reaches Seizer_LIMIT_LEVEL.
	public void CheckSeizerObject()
	{
		PKT_GetUserInfoResult info = UserInfo;
		bool open = info != null && info.GetMaxCharacterLevel() >= (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.Seizer_LIMIT_LEVEL);
		SetActive(m_SeizerButton, open);
		SetActive(m_SeizerNew, open && m_seizerNewView);
	}

	// Shown with their count while guild members' supports wait and a tower can take them.
	public void SetGuildSupportIcon()
	{
		SeizerManager seizer = SingletonMonoBehaviour<SeizerManager>.Instance;
		int count = seizer == null ? 0 : seizer.GetGuildSupportedListConut();
		bool active = count != 0 && seizer.GetUpgradeTowerID() != -1;
		SetActive(m_GuildSupportIcon, active);
		if (m_GuildSupportLabel != null)
			m_GuildSupportLabel.text = count.ToString();
	}

	public void SetEventBuff()
	{
		SetBuffIcon(m_EventBuffIcon, EventBuffGroupType.Event);
	}

	public void SetGuildBuff()
	{
		SetBuffIcon(m_GuildBuffIcon, EventBuffGroupType.Guild);
	}

	// The icon of the group's running buff of any kind; hidden when none runs.
	void SetBuffIcon(UISprite icon, EventBuffGroupType group)
	{
		if (icon == null)
			return;
		PKT_GetUserInfoResult info = UserInfo;
		EventBuffProperty buff = info == null ? null : info.UserInfo2Buff.GetBuff(group, (EventBuffType)(-1));
		icon.gameObject.SetActive(buff != null);
		if (buff != null)
			icon.spriteName = buff.IconName;
	}

	// The thirty-day package button shows while its period runs with rewards still to take.
	public void SetSmartThirtyDay()
	{
		PKT_GetUserInfoResult info = UserInfo;
		SetActive(m_SmartThirtyDayButton, info != null && info.IsSmartPopupThirtyDays());
	}

	// The gems the thirty-day package gave (on buying it, or a day's reward).
	public void DodalSmartThirtyDayResult(long gem, bool bought)
	{
		WindowManager.Instance.MessageBox(ModalType.ModalType_OK,
			string.Format(Table<InGameMessageTable, GameMessage>.GetProperty(bought ? "SMART_THIRTYDAY_BUY_RESULT" : "SMART_THIRTYDAY_RESULT").text, gem));
		SetSmartThirtyDay();
	}

	// The last day's reward: the package has ended.
	public void DodalSmartThirtyDayLastResult(long gem)
	{
		WindowManager.Instance.MessageBox(ModalType.ModalType_OK,
			string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SMART_THIRTYDAY_LAST_RESULT").text, gem));
		SetSmartThirtyDay();
	}
}
