using System;
using System.Xml.Serialization;

/// <summary>
/// When a game mode opens. Name is the WorldManager.BattleMod name; Action is "Level,&lt;level&gt;"
/// (a character at that level) or "Stage,&lt;quest ID&gt;" (that quest cleared); Message is the
/// InGameMessageTable key shown while the mode is still closed.
/// </summary>
public class ModeLimitedProperty : BaseProperty
{
	[XmlAttribute("Action")]
	public string Action = string.Empty;

	[XmlAttribute("Message")]
	public string Message = string.Empty;

	public CheckLoadingAction LimitedAction
	{
		get
		{
			CheckLoadingAction action = new CheckLoadingAction();
			action.m_str = Action;
			string[] fields = Action.Split(',');
			if (fields.Length >= 2)
			{
				action.m_LoadingCheckType = (CheckLoadingAction.LoadingCheckType)Enum.Parse(typeof(CheckLoadingAction.LoadingCheckType), fields[0], true);
				action.m_Value = float.Parse(fields[1], System.Globalization.CultureInfo.InvariantCulture);
			}
			return action;
		}
	}
}

[XmlRoot("ModeLimitedTable")]
public class ModeLimitedTable : Table<ModeLimitedTable, ModeLimitedProperty>
{
	[XmlArray("ModeLimiteds"), XmlArrayItem("ModeLimited")]
	public ModeLimitedProperty[] ModeLimitedList
	{
		get { return DataList; }
		set { DataList = value; }
	}

	// True when the mode is open to the player: no row limits it, or its condition is met.
	public static bool IsLimited(WorldManager.BattleMod mode)
	{
		ModeLimitedProperty property = GetProperty(mode.ToString());
		if (property == null || string.IsNullOrEmpty(property.Action))
			return true;

		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		CheckLoadingAction action = property.LimitedAction;
		if (action.m_LoadingCheckType == CheckLoadingAction.LoadingCheckType.Level)
			return !userInfo.CharacterLevelCheck((int)action.m_Value);
		return userInfo.UserInfo2Game.IsCompliteQuest((int)action.m_Value);
	}

	// Tells the player the mode is still closed.
	public static void DoModal(WorldManager.BattleMod mode)
	{
		ModeLimitedProperty property = GetProperty(mode.ToString());
		GameMessage message = property == null ? null : Table<InGameMessageTable, GameMessage>.GetProperty(property.Message);
		if (message != null)
			WindowManager.Instance.MessageBox(message.text);
	}
}
