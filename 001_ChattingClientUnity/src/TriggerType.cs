// Shape of a trigger; GameObjGenerator adds the component named "Trigger" + this name.
public enum TriggerType
{
	Box,
	Sphere,
	OnEffect,
}
