/*
 * Builds preview characters for a list of hero entries. For each entry without an object, it
 * copies the hero data into a new Monster placed at y -100, generates a UI character, re-applies
 * its equipment, and sends the portrait and model to the entry's slot through "PrintShot" and
 * "SetModel". AddHeroItem fills the list for the parameterless SetSelectHero, and ClearHeroItem
 * destroys the generated objects and empties the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterSelector : MonoBehaviour {

	public CharacterSelector()
	{

	}

	private List<HeroItem> heroList = new List<HeroItem>();

	public void SetSelectHero()
	{
		SetSelectHero(heroList, false);
	}

	public void SetSelectHero( List<HeroItem> list, bool defaultequip)
	{
		if( list.Count == 0 )
			return;

		for(int i = 0; i < list.Count; i++ )
		{
			HeroItem item = list[i];
			// Entries that already have an object are skipped, so repeated calls build only the
			// new ones.
			if( item.chracterobj != null )
				continue;

			item.chracterobj = CreateCharacterObject(list[i]);
			Transform tran = item.slot;

			Character chr = item.chracterobj.GetComponent<Character>();

            chr.Property = item.prob;

			// Equipment is cleared first so that only the gear for this data index is applied.
			GameObjGenerator.Instance.UnEquip(chr);
			GameObjGenerator.Instance.ApplyEquipment(chr, (uint)chr.Chrdatainfo.Index);

			var image = PhotoShop.Instance.getImageFromFile(item.prob.Name, item.prob.ID);

			if( tran != null )
			{
				tran.SendMessage("PrintShot", image, SendMessageOptions.DontRequireReceiver);
				tran.SendMessage("SetModel", item.chracterobj, SendMessageOptions.DontRequireReceiver);
			}
		}
	}


	private GameObject CreateCharacterObject( HeroItem prob )
	{
		var moncs = new Monster();
		GameUtil.DeepCopy(prob.prob, moncs);
		moncs.position = new Vector3(0, -100f, 0);
		var character = GameObjGenerator.Instance.generateCharacterForUI(moncs, prob.chrdatainfo);
		return character.gameObject;
	}

	public void AddHeroItem(HeroItem item)
	{
		heroList.Add(item);
	}

	public void ClearHeroItem()
	{
		for(int i = 0; i < heroList.Count; i++ )
		{
            if (null == heroList[i].chracterobj)
                continue;

			GameObject.Destroy(heroList[i].chracterobj);
		}

		heroList.Clear();
	}
}
