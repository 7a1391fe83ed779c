using UnityEngine;

// Takes the place of a generated character's Effect_Eventkeys and shows the effects its
// animation events name at the model.
public class EffectKeyController : MonoBehaviour
{
	public void Effect_Event(string effect)
	{
		if (string.IsNullOrEmpty(effect) || effect == "None")
			return;

		GameObjGenerator.Instance.GenerateEffect(gameObject, effect, Vector3.zero, 1f);
	}
}
