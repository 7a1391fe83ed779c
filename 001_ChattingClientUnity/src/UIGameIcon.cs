/*
 * Abstract icon with a name and an event; each subclass defines how DoJob acts for a character.
 */
using UnityEngine;

public abstract class UIGameIcon
{
    public string           iconName;
    public DCEventType      m_eventtype;
    public DCEvent          m_event;

    public abstract void DoJob( Character subject, object param1 , object param2  );
}
