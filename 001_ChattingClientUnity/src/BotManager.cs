using System.Collections.Generic;
using UnityEngine;

// Sits on the hero's sight sphere (MouseInput's "Insight" object) and follows the hero. A spawn
// bot (Monster.bot) that enters the sphere becomes its monster character, created once and shown
// again on later entries; one that leaves is hidden again unless it is busy.
public class BotManager : MonoBehaviour
{
	public Transform ownertrans;

	private List<Character> m_characterList = new List<Character>();

	// The monster characters now in sight.
	public List<Character> ChracterList
	{
		get { return m_characterList; }
	}

	void LateUpdate()
	{
		if (ownertrans != null)
			transform.position = ownertrans.position;

		m_characterList.RemoveAll(x => x == null || x.IsDead);
	}

	void OnTriggerEnter(Collider other)
	{
		Monster mon = FindMonster(other);
		if (mon == null)
			return;

		Character chr = mon.ownercharacter;
		if (chr == null)
			chr = CreateCharacter(mon);
		else
			mon.Active = true;

		if (chr != null && !m_characterList.Contains(chr))
			m_characterList.Add(chr);
	}

	void OnTriggerExit(Collider other)
	{
		Monster mon = FindMonster(other);
		if (mon == null || mon.ownercharacter == null)
			return;

		Character chr = mon.ownercharacter;
		m_characterList.Remove(chr);

		// A monster that moves, fights or is a field pet stays out.
		if (mon.IsMoving || mon.IsFieldPet || chr.IsDead || chr.Target != null)
			return;

		mon.Active = false;
	}

	private Monster FindMonster(Collider other)
	{
		if (other == null || WorldManager.Instance.Mobpos == null)
			return null;

		return WorldManager.Instance.Mobpos.Monsters.Find(x => x.bot != null && x.bot == other.gameObject);
	}

	// The monster's character stands where its bot is, on the enemy layers unless it is a field pet.
	private Character CreateCharacter(Monster mon)
	{
		Character chr = GameObjGenerator.Instance.generateMob(mon);
		if (chr == null)
			return null;

		chr.transform.position = mon.bot.transform.position;
		mon.ownercharacter = chr;
		WorldManager.Instance.AddCharacter(chr);

		if (!mon.IsFieldPet)
		{
			GameUtil.SetGameObjectLayer(chr.gameObject, LayerMask.NameToLayer("EnemyLayer"));
			if (chr.AICombat != null)
				chr.AICombat.gameObject.layer = LayerMask.NameToLayer("EnemyRangeLayer");
		}

		chr.Initilize();
		if (!mon.IsFieldPet)
		{
			chr.SetHPInfoBar(false, mon.isBoss);
			WorldManager.Instance.AddRenderCharacter(chr);
		}
		return chr;
	}
}
