/*
 * A trigger box sized from its owner's CapsuleCollider. Start sets width and length to the
 * capsule's diameter and height to its height, then runs the base Start. CreateCollider adds or
 * reuses a BoxCollider with that size. It moves the object by the capsule's center and keeps the
 * box centered on the object.
 */
using UnityEngine;

public class TriggerBox : TriggerShape 
{
	/// <summary>
	/// Axes: x is Length, y is Height, z is Width. Example: capsule radius 0.5 and height 2 give
	/// (1,2,1).
	/// </summary>
	public Vector3 m_size;
	public float Width
	{    
		get{ return m_size.z; }
		set{ m_size.z = value; }
	}

	public float Length
	{
		get{ return m_size.x; }
		set{ m_size.x = value; }
	}

	public float Height
	{
		get{ return m_size.y; }
		set{ m_size.y = value; }
	}

	public override void CreateCollider()
	{
		if( null == m_collider )
		{
			m_collider = gameObject.AddComponent<BoxCollider>();
		}
		BoxCollider collider = m_collider as BoxCollider;

		collider.size = m_size;
		collider.isTrigger = true;

		Vector3 center = Vector3.zero;
		// Owner must carry a CapsuleCollider. Its center offset is applied to this transform
		// rather than to the box collider.
		CapsuleCollider baseCollider = Owner.GetComponent<CapsuleCollider>();
		center = baseCollider.center;

		Vector3 position = transform.position;

		position += center;
		transform.position = position;
		collider.center = Vector3.zero;
	}

	public override void Start ()
	{
		CapsuleCollider baseCollider = Owner.GetComponent<CapsuleCollider>();

		Width = baseCollider.radius * 2;
		Length = baseCollider.radius*2;
		Height=baseCollider.height;
		
		base.Start ();
	}

	public void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Bounds bounds = m_collider.bounds;
		Gizmos.DrawWireCube(bounds.center, bounds.size);
	}
	
}
