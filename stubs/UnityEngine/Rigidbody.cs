// Stand-in for the engine's Rigidbody: a physics body; holds its settings and velocities.
// There is no physics step here: forces add to the velocity (unit mass) and nothing moves the body.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		public CollisionDetectionMode collisionDetectionMode;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float angularDrag = 0.05f;
		public float maxAngularVelocity = 7f;

		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
				velocity += force * Time.fixedDeltaTime;
		}
	}
}
