using UnityEngine;

/// <summary>
/// One saved formation of a seizer party: five slots on screen, slot 0..4 by position. Entry k of
/// the party (0 = the character, 1-4 = its pets in server order) stands at position GetOder(k).
/// </summary>
public class PartyAdminFormation : MonoBehaviour
{
	const int SLOT_COUNT = 5;

	public PartyAdminPetItem[] m_Slots = new PartyAdminPetItem[SLOT_COUNT];

	int[] m_Order = { 0, 1, 2, 3, 4 };
	long[] m_Uids = new long[SLOT_COUNT];
	Vector3[] m_SlotPositions = new Vector3[SLOT_COUNT];

	/// <summary>
	/// The party's character; a slot holding this UID shows the character instead of a pet.
	/// </summary>
	public long CharacterUID { get; set; }

	void Awake()
	{
		for (int i = 0; i < SLOT_COUNT; i++)
		{
			m_SlotPositions[i] = m_Slots[i].transform.localPosition;
			m_Slots[i].Index = i;
		}
	}

	public void Clear()
	{
		CharacterUID = 0;
		for (int i = 0; i < SLOT_COUNT; i++)
		{
			m_Order[i] = i;
			m_Uids[i] = 0;
			m_Slots[i].SetPet(null);
			m_Slots[i].SetSelectAble(false);
			m_Slots[i].SetSelect(false);
		}
	}

	/// <summary>
	/// Takes the first five entries (positions as text); a sixth is ignored.
	/// </summary>
	public void SetOder(string[] order)
	{
		for (int k = 0; k < SLOT_COUNT; k++)
			m_Order[k] = int.Parse(order[k]);
	}

	public int GetOder(int entry)
	{
		return m_Order[entry];
	}

	/// <summary>
	/// The party entry standing at a slot position, or -1.
	/// </summary>
	public int GetIndexByIndex(int position)
	{
		return System.Array.IndexOf(m_Order, position);
	}

	/// <summary>
	/// Puts every slot back on its own position.
	/// </summary>
	public void SetOderPosition()
	{
		for (int i = 0; i < SLOT_COUNT; i++)
		{
			m_Slots[i].transform.localPosition = m_SlotPositions[i];
			m_Slots[i].Index = i;
		}
	}

	/// <summary>
	/// Shows uid (0 = empty) at a slot position.
	/// </summary>
	public void SetPetIndexValue(long uid, int position)
	{
		m_Uids[position] = uid;
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		if (uid != 0 && uid == CharacterUID)
			m_Slots[position].SetCharacter(userInfo.Characters.Find(x => x.CharacterUID == uid));
		else
			m_Slots[position].SetPet(uid == 0 ? null : userInfo.GetPetInfo(uid));
	}

	/// <summary>
	/// Shows uid at the position of party entry entry.
	/// </summary>
	public void SetPetList(long uid, int entry)
	{
		SetPetIndexValue(uid, GetOder(entry));
	}

	/// <summary>
	/// Marks the slots a pet from the inventory can go to: all but the character's.
	/// </summary>
	public void SetSelectAble(bool able)
	{
		for (int i = 0; i < SLOT_COUNT; i++)
			m_Slots[i].SetSelectAble(able && (m_Uids[i] == 0 || m_Uids[i] != CharacterUID));
	}

	/// <summary>
	/// Marks every slot as a target for a swap.
	/// </summary>
	public void SetSelectAble2(bool able)
	{
		for (int i = 0; i < SLOT_COUNT; i++)
			m_Slots[i].SetSelectAble(able);
	}

	public void SetSelectSlot(int position, bool select)
	{
		if (position >= 0 && position < SLOT_COUNT)
			m_Slots[position].SetSelect(select);
	}

	/// <summary>
	/// Swaps two positions: the entries standing there trade places at once, the two slots glide
	/// to each other's place and onFinished runs; MoveSlotPosition then swaps the slots back into
	/// position order.
	/// </summary>
	public void MoveSlot(int start, int end, EventDelegate onFinished)
	{
		int startEntry = GetIndexByIndex(start);
		int endEntry = GetIndexByIndex(end);
		if (startEntry != -1)
			m_Order[startEntry] = end;
		if (endEntry != -1)
			m_Order[endEntry] = start;

		long uid = m_Uids[start];
		m_Uids[start] = m_Uids[end];
		m_Uids[end] = uid;

		GameUtil.SwapPosition(m_Slots[start].gameObject, m_Slots[end].gameObject, 0.2f, onFinished);
	}

	public void MoveSlotPosition(int start, int end)
	{
		PartyAdminPetItem slot = m_Slots[start];
		m_Slots[start] = m_Slots[end];
		m_Slots[end] = slot;
		m_Slots[start].Index = start;
		m_Slots[end].Index = end;
	}
}
