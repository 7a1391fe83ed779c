/*
 * Idle state of a buff box. After Init it counts down its lifetime and fades out when the time
 * runs out. A character on the character layer touching its trigger switches the item to the Open
 * state. The countdown waits for Init, and both the countdown and the trigger pause while fights
 * are stopped.
 */
using UnityEngine;
public class BuffBoxIdleState : ItemIdleState
{
	private bool m_IsInit;

	private float m_LifeTime;

	private UnlimitedObjectProperty m_ObjectProperty;

	public int DamageConditionID
	{
		get
		{
			return this.m_ObjectProperty.DamageConditionID;
		}
	}

	public BuffBoxIdleState()
	{
	}

	public void Init(UnlimitedObjectProperty property, float LifeTime, Vector3 pos)
	{
		this.m_ObjectProperty = property;
		this.transform.position = pos;
		this.m_LifeTime = LifeTime;
		this.m_IsInit = true;
	}

	private void Update()
	{
		if (WorldManager.Instance.StopFight)
		{
			return;
		}
		if (!this.m_IsInit)
		{
			return;
		}
		this.m_LifeTime -= Time.deltaTime;
		if (this.m_LifeTime < 0f)
		{
			// Adds a single fader once the lifetime expires; the countdown then stops.
			this.m_IsInit = false;
			ObjectFader objectFader = base.gameObject.AddComponent<ObjectFader>();
			objectFader.FadeOut();
			return;
		}
	}

	protected override void OnTriggerEnter(Collider other)
	{
		if (WorldManager.Instance.StopFight)
		{
			return;
		}
		if (!base.enabled)
		{
			return;
		}
		Character component = other.gameObject.GetComponent<Character>();
		if (component == null)
		{
			return;
		}
		// Compares layer bits, so this passes only when the collider's layer equals
		// CharacterLayer.
		if ((1 << other.gameObject.layer & 1 << LayerMask.NameToLayer("CharacterLayer")) == 0)
		{
			return;
		}
		base.Machine.EnableState(ItemStateType.Open);
	}
}
