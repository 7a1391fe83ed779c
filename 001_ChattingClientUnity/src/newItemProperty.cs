/// <summary>
/// Pairs an item's resource property with its master item property.
/// </summary>
public class newItemProperty
{
	public ItemProperty res;

	public MasterItemsProperty prop;
}
