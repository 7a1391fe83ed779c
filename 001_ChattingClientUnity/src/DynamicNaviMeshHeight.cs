/*
 * Turns its GameObject into a trigger sphere on the quest layer, sized from its child meshes.
 * While a NavMesh agent is inside, the agent's base offset rises with its distance from the
 * sphere's edge, and it resets to zero on exit.
 */
using UnityEngine;

public class DynamicNaviMeshHeight : MonoBehaviour{
	private SphereCollider m_SphereCollider;
	public float m_MaxHeight;
	private float MaxRange;
	void Awake()
	{
		gameObject.layer = (int)LayerMask.NameToLayer("QuestLayer");
		MeshRenderer[] children = gameObject.GetComponentsInChildren<MeshRenderer>();
		foreach(var child in children)
		{
			// The radius is the largest world-space z extent among child renderers.
			if(MaxRange < child.bounds.extents.z)
			{
				MaxRange = child.bounds.extents.z;
			}
		}

		m_SphereCollider = gameObject.AddComponent<SphereCollider>();
		m_SphereCollider.radius = MaxRange;
		m_SphereCollider.isTrigger = true;
	}


	void OnTriggerStay(Collider collide)
	{
		float distance = Vector3.Distance(m_SphereCollider.transform.position, collide.gameObject.transform.position);
		NavMeshAgent agent = collide.gameObject.GetComponent<NavMeshAgent>();
		if(agent == null) return;
		// For example, radius 10 at distance 4 gives an offset of 6 / 5 = 1.2.
		agent.baseOffset = Mathf.Abs(distance - m_SphereCollider.radius) / 5;
	}

	void OnTriggerExit(Collider collide)
	{
		NavMeshAgent agent = collide.gameObject.GetComponent<NavMeshAgent>();
		if(agent == null) return;
		agent.baseOffset = 0f;
	}

}
