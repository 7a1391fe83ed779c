using UnityEngine;

// Sits on a model and receives its "Effect_Event" animation events: the named effect is shown at
// effect_obj (the weapon's effect dummy) or, without one, at the model.
public class Effect_Eventkeys : MonoBehaviour
{
	public Transform effect_obj;

	public GameObject MyObject
	{
		get { return gameObject; }
	}

	public void Effect_Event(string effect)
	{
		if (string.IsNullOrEmpty(effect) || effect == "None")
			return;

		GameObject parent = effect_obj != null ? effect_obj.gameObject : gameObject;
		GameObjGenerator.Instance.GenerateEffect(parent, effect, Vector3.zero, 1f);
	}
}
