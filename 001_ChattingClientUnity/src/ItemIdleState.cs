/*
 * Default Close state for an item. Any trigger collision switches the machine to Open and, if the
 * Item has a trigger, spawns that group at the origin.
 */
using UnityEngine;

public class ItemIdleState : ItemState
{
    void Awake()
    {
        IsDefault = true;
        Statetype = ItemStateType.Close;
    }

    public override void Exit()
    {
    }

    public override void Enter()
    {
    }

    protected virtual void OnTriggerEnter(Collider collide)
    {
		this.Machine.EnableState( ItemStateType.Open );

        Item item = GetComponent<Item>();

        if (item.haveTrigger)
        {
            WorldManager.Instance.SpawnGroup(item.triggerID, Vector3.zero);
        }
    }
}
