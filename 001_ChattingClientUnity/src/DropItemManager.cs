/*
 * Singleton that spawns drop items from an effect prefab at a character's position on the dropitem
 * layer. It reuses or adds the DropItem subclass T and keeps each spawned object in a list until
 * DestroyItem removes and destroys it.
 */
using System.Collections.Generic;
using UnityEngine;

public class DropItemManager  : SingletonMonoBehaviour<DropItemManager>
{

    private List<GameObject> m_DropItemList = new List<GameObject>();
       
    public T CreateDropItem<T>(Character chr,string ItemName,float DestoryWaitTime,Callback call) where T : DropItem
    {
        GameObject effect = ResourceManager.Instance.RetrieveObject<GameObject>(string.Format("Resources/Effects/{0}", ItemName));
        GameObject eff = Object.Instantiate(effect,chr.transform.position,Quaternion.identity) as GameObject;
        eff.layer = LayerMask.NameToLayer("dropitem");
        T Item = eff.GetComponent<T>();
        if(Item == null)
        {
            Item = eff.AddComponent<T>();
        }
        Item.GetCall = call;
        Item.WaitTime = DestoryWaitTime;

        m_DropItemList.Add(eff);

        return Item;
    }

    public void DestroyItem(DropItem item)
    { 
        m_DropItemList.Remove(item.gameObject);
        // DestroyImmediate removes the object in this same frame rather than at the end of the
        // frame.
        Object.DestroyImmediate(item.gameObject);
    }
}
