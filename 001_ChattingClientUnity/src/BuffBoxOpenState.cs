/// <summary>
/// When opened, applies the damage condition held by the box's Close state to the main character,
/// whoever touched the box, and fades the object out.
/// </summary>
public class BuffBoxOpenState : itemOpenState
{
    private Item m_item;

    public BuffBoxOpenState()
    {
    }

    protected override void DestroyStart()
    {
        this.m_item = base.gameObject.GetComponent<Item>();
        BuffBoxIdleState buffBoxIdleState = this.m_item.m_stmachine.GetState(ItemStateType.Close) as BuffBoxIdleState;
        DamageConditonState.CreateCondition(WorldManager.Instance.MainCharacter, WorldManager.Instance.MainCharacter, buffBoxIdleState.DamageConditionID);
        ObjectFader objectFader = base.gameObject.AddComponent<ObjectFader>();
        objectFader.FadeOut();
    }
}
