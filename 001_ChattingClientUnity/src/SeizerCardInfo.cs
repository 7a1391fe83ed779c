using UnityEngine;

/// <summary>
/// One card of the seizer card board. The face previews the monster group (or the boss) behind
/// it; while the pick countdown runs, the label shows the seconds left. A click sends ClickCard
/// with ButtonNumber to MessageObject.
/// </summary>
public class SeizerCardInfo : MonoBehaviour
{
	/// <summary>
	/// DONT_SELECT: still face down; SELECTED: picked in an earlier round; SELECT: picked now.
	/// </summary>
	public enum CardState
	{
		DONT_SELECT,
		SELECT,
		SELECTED,
	}

	// Depth added to the card's widgets so the picked card draws above the others.
	const int SELECT_DEPTH = 10;

	public UISprite m_MonsterSprite;
	public GameObject m_BossObject;
	public UILabel m_CountLabel;
	public Collider m_Collider;
	// The card's own parts (back, face, frame); effects parented to the card are not among them.
	public GameObject[] m_CardObjects;

	public CardState Card_State { get; set; }
	public GameObject MessageObject { get; set; }
	public int ButtonNumber { get; set; }
	public GameObject MyObject { get { return gameObject; } }
	public Transform MyTrans { get { return transform; } }

	public void SetVisibleLabel(bool visible)
	{
		m_CountLabel.gameObject.SetActive(visible);
	}

	public void SetCountLabel(int count)
	{
		m_CountLabel.text = string.Format("{0}", count);
	}

	/// <summary>
	/// Shows the first monster of the group and marks a boss card.
	/// </summary>
	public void SetPreViewCard(MissionMonsterProperty property)
	{
		CharacterProperty monster = Table<CharacterTable, CharacterProperty>.GetProperty(property.MonsetidList[0]);
		m_MonsterSprite.spriteName = monster == null ? string.Empty : monster.IconName;
		if (m_BossObject != null)
			m_BossObject.SetActive(property.Sort == SeizerMissionMonsterSort.BOSS);
	}

	public void IncreaseDepth()
	{
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
			widget.depth += SELECT_DEPTH;
	}

	public void AllActive(bool active)
	{
		foreach (GameObject part in m_CardObjects)
			part.SetActive(active);
	}

	public void SetColliderEnable(bool enable)
	{
		if (m_Collider != null)
			m_Collider.enabled = enable;
	}

	void OnClick()
	{
		if (MessageObject != null)
			MessageObject.SendMessage("ClickCard", ButtonNumber, SendMessageOptions.DontRequireReceiver);
	}
}
