/*
 * Box-shaped trigger matched to the owner's CapsuleCollider. Start sizes the box from the capsule,
 * then the base Start calls CreateCollider, which builds the box and offsets it by the capsule's
 * center.
 */
using UnityEngine;

public class TriggerOnEffect : TriggerShape
{
    /// <summary>
    /// Holds the box size: x is Length, y is Height, z is Width; e.g. capsule radius 0.5 and height
    /// 2 give (1, 2, 1).
    /// </summary>
    public Vector3 m_size = new Vector3();
    public float Width
    {
        get { return m_size.z; }
        set { m_size.z = value; }
    }

    public float Length
    {
        get { return m_size.x; }
        set { m_size.x = value; }
    }

    public float Height
    {
        get { return m_size.y; }
        set { m_size.y = value; }
    }

	public override void CreateCollider()
	{
		if (null == m_collider)
		{
			m_collider = this.gameObject.AddComponent<BoxCollider>();
		}
		BoxCollider box = m_collider as BoxCollider;
		box.size = m_size;
		box.isTrigger = true;
		Vector3 center = Vector3.zero;
		
		CapsuleCollider capsule = Owner.GetComponent<CapsuleCollider>();
		center = capsule.center;
		
		Vector3 temp = this.transform.position;
		
		// The capsule center is added both to the transform position and to the box center.
		temp += center;
		
		this.transform.position = temp;
		
		box.center = center;
	}

    override public void Start()
    {
        CapsuleCollider capsule = Owner.GetComponent<CapsuleCollider>();
        Width = capsule.radius * 2.0f;
        Length = capsule.radius * 2.0f;
        Height = capsule.height;

        base.Start();
    }

    public void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Bounds bounds = m_collider.bounds;
        Gizmos.DrawWireCube(bounds.center, bounds.size);
    }
}
