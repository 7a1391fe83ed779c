using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every window script (the component on a window's panel). GameState.SetUIPrefabs fills
/// UIIndex, MyGameState and MyCameraList; windows placed in the scene set UIIndex themselves.
/// </summary>
public class GameSeqence : MonoBehaviour
{
	/// <summary>
	/// Which atlas an icon is drawn from.
	/// </summary>
	public enum Atlas_Type
	{
		GAMEUI,
		SEIZER,
		ITEM,
		EQUIPITEM,
		PET,
		SKILL,
		BUFF,
	}

	static Dictionary<Atlas_Type, UIAtlas> s_atlas = new Dictionary<Atlas_Type, UIAtlas>();

	// The actions AddPacketAction handed to cPacketManager, each wrapped once so that adding it
	// again does not run it twice and RemovePacketAction can switch them all off.
	Dictionary<KeyValuePair<uint, cPacket.PacketActionDelegate>, cPacket.PacketActionDelegate> m_packetActions = new Dictionary<KeyValuePair<uint, cPacket.PacketActionDelegate>, cPacket.PacketActionDelegate>();
	bool m_packetRemoved = false;
	UIGameUtil m_UIGameUtil;

	/// <summary>
	/// This window's slot in WindowManager.windows.
	/// </summary>
	public int UIIndex { get; set; }
	public GameState MyGameState { get; set; }
	public Camera[] MyCameraList { get; set; }
	public GameObject MyObject { get { return gameObject; } }

	/// <summary>
	/// This window's number animator, added on first use.
	/// </summary>
	public UIGameUtil mUIGameUtil
	{
		get
		{
			if (m_UIGameUtil == null)
				m_UIGameUtil = gameObject.AddComponent<UIGameUtil>();
			return m_UIGameUtil;
		}
	}

	/// <summary>
	/// Loaded once per type from "Resources/UI/Atlas/&lt;type&gt;"; null while the atlas asset is not
	/// there.
	/// </summary>
	public static UIAtlas GetAtlras(Atlas_Type type)
	{
		UIAtlas atlas;
		if (s_atlas.TryGetValue(type, out atlas) && atlas != null)
			return atlas;

		GameObject obj = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/Atlas/" + type);
		atlas = obj == null ? null : obj.GetComponent<UIAtlas>();
		s_atlas[type] = atlas;
		return atlas;
	}

	/// <summary>
	/// The atlas an item type's icon is in: currencies in the game UI atlas, equipment, pets,
	/// pet skills and buffs in their own, everything else in the item atlas.
	/// </summary>
	public static UIAtlas GetAtlas(e_ItemType type)
	{
		switch (type)
		{
			case e_ItemType.ITEMTYPE_GEM:
			case e_ItemType.ITEMTYPE_GOLD:
			case e_ItemType.ITEMTYPE_HEART:
			case e_ItemType.ITEMTYPE_MITHRIL:
			case e_ItemType.ITEMTYPE_ACTIVITY:
			case e_ItemType.ITEMTYPE_ENERGY_1:
			case e_ItemType.ITEMTYPE_ENERGY_2:
			case e_ItemType.ITEMTYPE_ENERGY_3:
				return GetAtlras(Atlas_Type.GAMEUI);
			case e_ItemType.ITEMTYPE_WEAPON:
			case e_ItemType.ITEMTYPE_ARMOR:
			case e_ItemType.ITEMTYPE_ACCESSORY:
			case e_ItemType.ITEMTYPE_HELMET:
			case e_ItemType.ITEMTYPE_DEFAULT_WEAPON:
			case e_ItemType.ITEMTYPE_DEFAULT_ARMOR:
			case e_ItemType.ITEMTYPE_UNIQUE_WEAPON:
			case e_ItemType.ITEMTYPE_UNIQUE_ARMOR:
			case e_ItemType.ITEMTYPE_UNIQUE_WING:
			case e_ItemType.ITEMTYPE_UNIQUE_PROTECT:
				return GetAtlras(Atlas_Type.EQUIPITEM);
			case e_ItemType.ITEMTYPE_PET:
			case e_ItemType.ITEMTYPE_RAND_PET:
				return GetAtlras(Atlas_Type.PET);
			case e_ItemType.ITEMTYPE_PET_PVP_SKILL_0:
			case e_ItemType.ITEMTYPE_PET_PVP_SKILL_1:
				return GetAtlras(Atlas_Type.SKILL);
			case e_ItemType.ITEMTYPE_EVENTBUFF:
			case e_ItemType.ITEMTYPE_BUFF:
			case e_ItemType.ITEMTYPE_SEIZER_PROTECT_BUFF:
			case e_ItemType.ITEMTYPE_MANAGE_EVENTBUFF:
				return GetAtlras(Atlas_Type.BUFF);
			default:
				return GetAtlras(Atlas_Type.ITEM);
		}
	}

	/// <summary>
	/// Sending request sendId starts the packet wait (loading back, main UI input off) and the
	/// answer resultId ends it, whether it succeeds or fails.
	/// </summary>
	protected void AddPacketAction(uint sendId, uint resultId)
	{
		AddPacketAction(sendId, ActionWaitPacket, resultId, StopWaitForPacket);
	}

	protected void AddPacketAction(uint sendId, cPacket.PacketActionDelegate sendAction, uint resultId, cPacket.PacketActionDelegate resultAction)
	{
		AddPacketAction(sendId, sendAction);
		AddPacketAction(resultId, resultAction);
	}

	/// <summary>
	/// action runs whenever packet id goes out (a request) or comes back (a result, good or bad).
	/// </summary>
	protected void AddPacketAction(uint id, cPacket.PacketActionDelegate action)
	{
		m_packetRemoved = false;

		KeyValuePair<uint, cPacket.PacketActionDelegate> key = new KeyValuePair<uint, cPacket.PacketActionDelegate>(id, action);
		cPacket.PacketActionDelegate wrapped;
		if (!m_packetActions.TryGetValue(key, out wrapped))
		{
			wrapped = delegate { if (!m_packetRemoved) action(); };
			m_packetActions[key] = wrapped;
		}
		cPacketManager.Instance.ReservationAction(id, wrapped);
	}

	/// <summary>
	/// Called by GameState before the window is destroyed: its packets no longer run its actions.
	/// </summary>
	public void RemovePacketAction()
	{
		m_packetRemoved = true;
	}

	/// <summary>
	/// Runs when a request registered with AddPacketAction is sent.
	/// </summary>
	protected virtual void ActionWaitPacket()
	{
		StartWaitForPacket();
	}

	protected void StartWaitForPacket()
	{
		WindowManager.Instance.StartWaitForPacket();
	}

	protected void StopWaitForPacket()
	{
		WindowManager.Instance.StopWaitForPacket();
	}

	/// <summary>
	/// Loading back on and this window's input off while a platform (sign-in, friends) answer is
	/// awaited.
	/// </summary>
	public void StartKakaoWait()
	{
		WindowManager.SetLoading(true);
		UICameraEnable(false);
	}

	public void StopKakaoWait()
	{
		WindowManager.ResetLoading();
		UICameraEnable(true);
	}

	public void UICameraEnable(bool enable)
	{
		WindowManager.Instance.SetUICameraEnable(UIIndex, enable);
	}

	/// <summary>
	/// Whether the UI cameras of an always-on condition window holding this sequence are on.
	/// </summary>
	public virtual bool CheckUICamear()
	{
		return true;
	}

	/// <summary>
	/// Called for the tutorial step (group, step) shown on this window; true when it is done.
	/// </summary>
	public virtual bool CheckTutorialSequenceCondition(int group, int step)
	{
		return true;
	}

	/// <summary>
	/// The back button: leaves the current state through IngamePlay.
	/// </summary>
	protected virtual void OnReturnBack()
	{
		if (IngamePlay.Instance != null && IngamePlay.Instance != this)
			IngamePlay.Instance.GameReturnBack();
	}
}
