using System.Collections;
using UnityEngine;

// Shows the lines of its TalkState one after another (speaker portrait and text), each until a
// tap or LineTime seconds, and closes the talk after the last one.
public class TalkSequence : GameSeqence
{
	public const float LineTime = 5f;

	public UISprite m_LeftNpc;
	public UISprite m_RightNpc;
	public UILabel m_TalkLabel;

	private TalkState Owner
	{
		get { return MyGameState as TalkState; }
	}

	IEnumerator StoryIng()
	{
		TalkState owner = Owner;
		if (owner != null && owner.Talk != null)
		{
			foreach (TalkProperty talk in owner.Talk)
			{
				ShowLine(talk);
				yield return null;

				float endTime = Time.realtimeSinceStartup + LineTime;
				while (Time.realtimeSinceStartup < endTime && !Input.GetMouseButtonDown(0))
					yield return null;
			}
		}

		if (owner != null)
			owner.IsStoring = false;
		OnReturnBack();
	}

	// The same talk under the name some callers use.
	IEnumerator StroyIng()
	{
		return StoryIng();
	}

	// Runs the talk while the owner's IsStoring tells a waiting caller it is not over.
	void StartStoring()
	{
		if (Owner != null)
			Owner.IsStoring = true;
		StopCoroutine("StoryIng");
		StartCoroutine("StoryIng");
	}

	private void ShowLine(TalkProperty talk)
	{
		if (m_TalkLabel != null)
			m_TalkLabel.text = talk.Msg;

		NpcNameProperty npc = Table<NpcNameTable, NpcNameProperty>.GetProperty(talk.NpcTableID);
		bool left = talk.TalkAction.m_Direction == TalkAction.Direction.Left;
		SetNpc(m_LeftNpc, left, npc);
		SetNpc(m_RightNpc, !left, npc);
	}

	private static void SetNpc(UISprite sprite, bool show, NpcNameProperty npc)
	{
		if (sprite == null)
			return;

		sprite.gameObject.SetActive(show && npc != null);
		if (show && npc != null)
			sprite.spriteName = npc.SpriteName;
	}
}
