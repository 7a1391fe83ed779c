/*
 * Singleton MonoBehaviour for event alarms, with a nested struct pairing an event time with a
 * numeric ID.
 */
using UnityEngine;
using System;

public partial class EventAlarmManager : SingletonMonoBehaviour<EventAlarmManager> {


	public 	 EventAlarmManager () {}
		
	public void GetCurrentAlaramList()
	{
	}
	
	public void SetEventAlarm(EventAlarm eType)
	{
	}
	
	public struct EventAlaramInfo
	{
        System.DateTime eventTime;
        int nID;

	}

}
