using UnityEngine;

/// <summary>
/// Base of the in-game buttons that act for a character (skills, consumables, party members,
/// auto play). InitEffect puts the button's effect from ButtonEffectTable under it.
/// </summary>
public class UIIconSlot : MonoBehaviour
{
	public Character owner;
	public DCEvent m_event;

	GameObject m_effectObj;
	public GameObject EffectObj { get { return m_effectObj; } }

	/// <summary>
	/// Makes the effect once, switched off; index is a ButtonEffectTable id.
	/// </summary>
	public void InitEffect(int index)
	{
		if (m_effectObj == null)
			m_effectObj = MakeEffect(index, GetButtonEffectParent());
	}

	protected virtual GameObject GetButtonEffectParent()
	{
		return gameObject;
	}

	/// <summary>
	/// The effect prefab under parent; an empty object stands in when the prefab is not there.
	/// </summary>
	protected static GameObject MakeEffect(int index, GameObject parent)
	{
		ButtonEffectProperty property = Table<ButtonEffectTable, ButtonEffectProperty>.GetProperty(index);
		GameObject effect = property == null ? null : GameObjGenerator.Instance.GenerateUIEffect(parent, property.Prefab, Vector3.zero, parent.layer);
		if (effect == null)
		{
			effect = new GameObject("ButtonEffect" + index);
			effect.transform.parent = parent.transform;
		}
		effect.SetActive(false);
		return effect;
	}
}
