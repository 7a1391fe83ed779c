/*
 * Stops the character's rigidbody dead whenever it starts, keeps or ends touching an object on the
 * EnemyLayer, dropitem or WallLayer layers, so those contacts never leave the body sliding.
 * Contacts with objects on any other layer keep their velocity.
 */
using UnityEngine;

public class CharacterCollider : MonoBehaviour {

	void OnCollisionEnter( Collision col )
    {
        // The early return fires only when the other object is on none of the three layers.
        if ( col.gameObject.layer != LayerMask.NameToLayer("EnemyLayer") &&
            col.gameObject.layer != LayerMask.NameToLayer("dropitem") &&
            col.gameObject.layer != LayerMask.NameToLayer("WallLayer") )
                return;

        rigidbody.velocity = Vector3.zero;
    }
    void OnCollisionStay( Collision col )
    {
        if ( col.gameObject.layer != LayerMask.NameToLayer("EnemyLayer") &&
            col.gameObject.layer != LayerMask.NameToLayer("dropitem") &&
            col.gameObject.layer != LayerMask.NameToLayer("WallLayer"))
                return;

        rigidbody.velocity = Vector3.zero;
    }

    void OnCollisionExit( Collision col )
    {
        if ( col.gameObject.layer != LayerMask.NameToLayer("EnemyLayer") &&
            col.gameObject.layer != LayerMask.NameToLayer("dropitem") &&
            col.gameObject.layer != LayerMask.NameToLayer("WallLayer"))
            return;

        rigidbody.velocity = Vector3.zero;
    }
}
