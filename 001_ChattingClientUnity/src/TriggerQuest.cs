/*
 * Passes each entering collider tagged "enemy" that carries a Character to
 * QuestManager.TestQuestCondition; any other collider is ignored.
 */
using UnityEngine;

/// <summary>
/// 任务触发器
/// </summary>
public class TriggerQuest : MonoBehaviour
{
	private LayerMask targetlayer;
	
	public LayerMask Targetlayer
	{
		get { return targetlayer; }
		set { targetlayer = value; }
	}

    private void OnTriggerEnter(Collider collide)
    {
        // Handle the Target
        if (collide.gameObject.tag != "enemy") return;
        Character target = collide.gameObject.GetComponent<Character>();

        if (target == null) return;
        QuestManager.Instance.TestQuestCondition(target);
    }
}
