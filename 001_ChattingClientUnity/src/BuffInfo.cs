/*
 * Holds a buff's id, remaining time, scene time and group; the constructor overwrites the -1 and
 * MAX defaults.
 */
using UnityEngine;


public class BuffInfo
{
	public int buffID;
	public long LeftTime = -1;
	public double SceneTime = -1;
	public EventBuffGroupType BuffGroup = EventBuffGroupType.MAX;

	public BuffInfo(int buffid, long leftTime, double scenetime, EventBuffGroupType groupType)
	{
		buffID = buffid;
		LeftTime = leftTime;
		SceneTime = scenetime;
		BuffGroup = groupType;
	}
}
