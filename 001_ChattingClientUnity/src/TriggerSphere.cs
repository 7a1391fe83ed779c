/*
 * Sphere trigger whose radius comes from its property. CreateCollider, called from the base Start,
 * raises the sphere center by half the radius and places the object one radius in front of the
 * owner.
 */
using UnityEngine;

public class TriggerSphere : TriggerShape
{
    public TriggerSphere()
    {

    }

    public override void CreateCollider()
    {
        if (null == m_collider)
        {
            m_collider = this.gameObject.AddComponent<SphereCollider>();
        }
        SphereCollider sphere = m_collider as SphereCollider;

        sphere.radius = Property.Radius;
        sphere.isTrigger = true;
        Vector3 center = sphere.center;
        // For example, Radius 2 lifts the center by 1 and puts the object 2 units along the
        // owner's forward direction.
        center.y += Property.Radius / 2;

        sphere.center = center;

        this.gameObject.transform.position = Owner.transform.position + Owner.transform.forward * Property.Radius;
    }
    override public void Start()
    {
        base.Start();
    }
}
