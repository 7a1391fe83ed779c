/*
 * Resistance event: shows the resistance message from the in-game message table above the subject,
 * at a random height near the top of its capsule.
 */
using System;
using UnityEngine;

public class EventResistance : DCEvent
{
    Character m_Owner;

    public EventResistance()
    {
        eventType = DCEventType.Resistance;
    }
    public override void DoEvent(Character subject, params object[] parameters)
    {
		if(WorldManager.Instance.StopFight)
			return;
		
        Vector3 vec = subject.rigidbody.transform.position;
        int vecY = (int)((subject.collider as CapsuleCollider).height * 0.3f * 10f); // 0% ~ 30% 까지
        vecY = UnityEngine.Random.Range(0, vecY);
        vec.y += ((subject.collider as CapsuleCollider).height - (vecY * 0.1f));

         // One text effect per character: nothing new is shown while one exists, and the event
         // ends if none can be generated.
         if (subject.ImageEffect != null)
        {
            return;
        }

        subject.ImageEffect = GameObjGenerator.Instance.generateImageText();
        if (subject.ImageEffect == null)
        {
            return;
        }


        string strMsg = Table<InGameMessageTable, GameMessage>.GetProperty("UNUSERCONDITION_RESISTANCE").text;
        subject.ImageEffect.SetText(strMsg ,vec);
    }
}
