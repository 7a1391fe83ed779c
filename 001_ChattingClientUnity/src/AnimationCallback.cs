using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Sits on a character's model and receives its animation events (by SendMessage): spawns the
// attack trigger shapes and effects named by the events, and summons characters for skills.
public class AnimationCallback : MonoBehaviour
{
	private Character m_owner;
	private List<TriggerShape> m_shapes = new List<TriggerShape>();

	// The Character on this object or the nearest one above it.
	public Character Owner
	{
		get
		{
			if (m_owner == null)
			{
				for (Transform t = transform; t != null && m_owner == null; t = t.parent)
					m_owner = t.GetComponent<Character>();
			}
			return m_owner;
		}
	}

	// Spawns the TriggerShapeTable row of that name for the owner, sized by its capsule.
	public void SpawnTriShape(string name)
	{
		Character owner = Owner;
		if (owner == null || owner.IsDead || WorldManager.Instance.StopFight)
			return;

		TriggerShapeProperty property = Table<TriggerShapeTable, TriggerShapeProperty>.GetProperty(name);
		if (property == null)
			return;

		Vector3 bounds = Vector3.zero;
		CapsuleCollider capsule = owner.GetComponent<CapsuleCollider>();
		if (capsule != null)
			bounds = new Vector3(capsule.radius * 2, capsule.height, capsule.radius * 2);

		TriggerShape shape = GameObjGenerator.Instance.GenerateTriggerShape(owner, property, bounds, null);
		if (shape == null)
			return;

		m_shapes.RemoveAll(x => x == null);
		m_shapes.Add(shape);
	}

	// Removes the shapes this model spawned that are still alive.
	public void ClearTriggerShape()
	{
		foreach (TriggerShape shape in m_shapes)
		{
			if (shape != null)
				Destroy(shape.gameObject);
		}
		m_shapes.Clear();
	}

	public void Effect_Event_WithPosition(string effect)
	{
		PlayEffect(effect, false);
	}

	public void Effect_Event_WithPosition_IgnoreLayer(string effect)
	{
		PlayEffect(effect, false);
	}

	public void Effect_Event_WithPosition_Layer(string effect)
	{
		PlayEffect(effect, true);
	}

	public void Effect_Event_WithPosition_Ground(string effect)
	{
		PlayEffect(effect, true);
	}

	public void Effect_Event_WithPosition_Ground_IgnoreLayer(string effect)
	{
		PlayEffect(effect, false);
	}

	// The effect stands at the owner's feet, on the owner's layer when asked.
	private void PlayEffect(string effect, bool ownerLayer)
	{
		if (string.IsNullOrEmpty(effect) || effect == "None" || Owner == null)
			return;

		Vector3 position = Owner.transform.position;
		if (ownerLayer)
			GameObjGenerator.Instance.GenerateEffect(effect, position, Vector3.zero, Owner.gameObject.layer);
		else
			GameObjGenerator.Instance.GenerateEffect(effect, position, Vector3.zero);
	}

	// Spawns a friendly copy of property beside the owner as its pet for summonTime seconds
	// (0 keeps it); null when the owner cannot summon.
	public Character SummonCharacter(CharacterProperty property, float summonTime)
	{
		Character owner = Owner;
		if (owner == null || owner.IsDead || property == null)
			return null;

		Character summon = PartyManager.Instance.SpawnPartyMember(owner, property, null, 0, true);
		if (summon == null)
			return null;

		summon.IsSpawnPet = true;
		summon.PetOwner = owner;
		if (summonTime > 0f)
			StartCoroutine(Unsummon(summon, summonTime));
		return summon;
	}

	private IEnumerator Unsummon(Character summon, float time)
	{
		yield return new WaitForSeconds(time);
		if (summon == null)
			yield break;

		WorldManager.Instance.RemoveCharacterList(summon);
		Destroy(summon.gameObject);
	}
}
