/*
 * Secondary sphere trigger that forwards its enter and exit events to an AIInCombat. It is spawned
 * from a prefab and placed as a sibling with the same local transform and layer as the AIInCombat
 * object. Its radius is half of the AIInCombat radius.
 */
using UnityEngine;

public class AIOutCombat : MonoBehaviour
{
	private const string ObjectName = "Resources/Effects/AIOutCombat";
	
	private SphereCollider m_collider;
	
	private AIInCombat	m_aiinCombat;
	
	void Awake()
	{
		m_collider = (SphereCollider)collider;
	}

	public void Init(AIInCombat combat)
	{
		m_aiinCombat = combat;
		// Awake already ran during Instantiate, so m_collider is set. The source radius is already
		// widened: 4 gives 2.
		m_collider.radius = m_aiinCombat.Collider.radius / 2;
	}
	
	void OnTriggerEnter(Collider collide)
	{
		if(null == m_aiinCombat)
		{
			return;
		}
		
		m_aiinCombat.TargetTriggerEnter( collide );
	}
	
	void OnTriggerExit(Collider collide)
	{
		if(null == m_aiinCombat)
		{
			return;
		}	
		
		m_aiinCombat.TargetTriggerExit(collide);	
	}
	
	public static AIOutCombat CreatAIOutCombat(AIInCombat aiincombat, Transform target)
	{
		GameObject prefab = ResourceManager.Instance.RetrieveObject<GameObject>( ObjectName );
		GameObject obj = GameObject.Instantiate(prefab) as GameObject;

		// Sharing parent, local transform and layer puts it at the same spot and on the same
		// collision layer.
		obj.transform.parent = target.parent;
		obj.transform.localPosition = target.localPosition;	
		obj.transform.localRotation = target.localRotation;
		obj.transform.localScale    = target.localScale;
		obj.layer = target.gameObject.layer;
	
		AIOutCombat aioutCombat = obj.GetComponent<AIOutCombat>();
		aioutCombat.Init(aiincombat);
		return aioutCombat;
	}
}
