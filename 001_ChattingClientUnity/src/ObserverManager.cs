/*
 * Keeps, for each ObserverEvent, a list of listeners and calls them in the order they registered.
 * Registering the same listener twice for one event has no effect.
 */
using System.Collections.Generic;

using UnityEngine;

public class ObserverManager
{
    private Dictionary<ObserverEvent, List<ObserverEventListener>> conObserver = new Dictionary<ObserverEvent, List<ObserverEventListener>>();

    public void Clear()
    {
        // Each list is emptied before the map is cleared.
        foreach(KeyValuePair<ObserverEvent, List<ObserverEventListener>> item in conObserver)
        {
            item.Value.Clear();
        }

        conObserver.Clear();
    }

    public void RegisterObserver(ObserverEvent eType_, ObserverEventListener oListener_)
    {
        if(conObserver.ContainsKey(eType_) == false)
        {
            List<ObserverEventListener> list = new List<ObserverEventListener>();
            list.Add(oListener_);

            conObserver.Add(eType_, list);
        }
        else if(conObserver[eType_].Contains(oListener_) == false)
        {
            conObserver[eType_].Add(oListener_);
        }
    }

    public void UnregisterObserver(ObserverEvent eType_, ObserverEventListener oListener_)
    {
        // An empty map returns at once, so unregister calls made after Clear do nothing.
        if (conObserver.Count <= 0)               // Globalmainmenu에서 index error남(각 state에서 호출하고 있어서)
            return;

        if (conObserver.ContainsKey(eType_) == false)
            return;

        conObserver[eType_].Remove(oListener_);
    }

    public void NotifyObserver(ObserverEvent eType_, params object[] params_)
    {
        if (conObserver.ContainsKey(eType_) == false)
            return;

        // Removing a listener from this event's list while it is being notified would break the
        // foreach loop.
        foreach (ObserverEventListener item in conObserver[eType_])
        {
            item.UpdatedByObjserverEventListener(eType_, params_);
        }

    }
}
