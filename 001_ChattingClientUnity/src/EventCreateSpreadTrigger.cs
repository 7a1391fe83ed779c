using UnityEngine;

public class EventCreateSpreadTrigger : DCEvent
{
    public EventCreateSpreadTrigger()
        : base()
    {
        eventType = DCEventType.CreateSpreadTrigger;
    }

    /// <summary>
    /// parameters[0] must be a TriggerShape whose Owner has an AnimationCallback child, or this
    /// throws. The spawn message is sent to the owner's callback, not the subject's.
    /// </summary>
    public override void DoEvent(Character subject, params object[] parameters)
    {
        TriggerShape trgger = parameters[0] as TriggerShape;

        Character chr = trgger.Owner;
        subject.Criminal = chr;          // 데미지를 입힌 대상
        AnimationCallback CRIMINAL_CALLBACK = chr.GetComponentInChildren<AnimationCallback>();

        CRIMINAL_CALLBACK.SendMessage("SpawnTriShape", trgger.Property.OnStayEffect, SendMessageOptions.DontRequireReceiver);
    }
}
