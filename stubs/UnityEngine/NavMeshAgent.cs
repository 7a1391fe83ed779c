// Stand-in for the engine's NavMeshAgent: a navigation agent; holds its destination and settings.
// There is no navigation mesh here, so it plans no path and walks nowhere by itself; Move shifts the object as asked.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float acceleration = 8f;
		public float radius = 0.5f;
		public float baseOffset;
		public int avoidancePriority = 50;
		public bool autoRepath = true;
		public bool updatePosition = true;
		public bool updateRotation = true;
		public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
		Vector3 m_destination;
		bool m_hasPath;

		public Vector3 destination
		{
			get { return m_destination; }
			set { SetDestination(value); }
		}

		public bool pathPending
		{
			get { return false; }
		}

		// Straight-line distance left to the destination (no path is planned here).
		public float remainingDistance
		{
			get { return m_hasPath ? Vector3.Distance(transform.position, m_destination) : 0f; }
		}

		public bool SetDestination(Vector3 target)
		{
			m_destination = target;
			m_hasPath = true;
			return true;
		}

		public void Stop()
		{
			m_hasPath = false;
		}

		public void Move(Vector3 offset)
		{
			transform.position += offset;
		}

		public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
		{
			return NavMesh.CalculatePath(transform.position, targetPosition, -1, path);
		}
	}
}
