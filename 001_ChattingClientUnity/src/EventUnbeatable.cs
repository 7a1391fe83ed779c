/*
 * Invincibility event: shows the unbeatable message from the in-game message table above the
 * subject, at a random height near the top of its capsule.
 */
using System;
using UnityEngine;

public class EventUnbeatable : DCEvent
{
    Character m_Owner;

    public EventUnbeatable()
    {
        eventType = DCEventType.UnbeatableTrigger;
    }
    public override void DoEvent(Character subject, params object[] parameters)
    {
		if(WorldManager.Instance.StopFight)
			return;

         Vector3 vec = subject.rigidbody.transform.position;
         int vecY = (int)((subject.collider as CapsuleCollider).height * 0.3f * 10f); // 0% ~ 30% 까지
         vecY = UnityEngine.Random.Range(0, vecY);
         vec.y += ((subject.collider as CapsuleCollider).height - (vecY * 0.1f));

         // A character holds one text effect at a time, so the message is dropped while an earlier
         // one exists or when none can be generated.
         if (subject.ImageEffect != null)
         {
             return;
         }

         subject.ImageEffect = GameObjGenerator.Instance.generateImageText();
         if (subject.ImageEffect == null)
         {
             return;
         }


         string strMsg = Table<InGameMessageTable, GameMessage>.GetProperty("DAMAGECONDITION_UNBEATABLE").text;
         subject.ImageEffect.SetText(strMsg ,vec);
    }
}
