using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Counts down the quest's time limits (infoTime.timeleft) while a fight runs; a paused fight
/// (WorldManager.StopFight) does not count.
/// </summary>
public class GameTimer : SingletonMonoBehaviour<GameTimer>
{
	List<infoTime> m_timers = new List<infoTime>();
	bool m_running = false;

	// infoTime registers itself when made (and leaves from its finalizer, hence the lock).
	public void AddTimer(infoTime timer)
	{
		lock (m_timers)
			m_timers.Add(timer);
	}

	public void RemoveTimer(infoTime timer)
	{
		lock (m_timers)
			m_timers.Remove(timer);
	}

	// A quest is being set up: nothing counts until StartTimer.
	public void InitTimer()
	{
		m_running = false;
	}

	public void StartTimer()
	{
		m_running = true;
	}

	// The quest is over: stops and forgets its timers.
	public void EndTimer()
	{
		m_running = false;
		lock (m_timers)
			m_timers.Clear();
	}

	void Update()
	{
		if (!m_running || WorldManager.Instance.StopFight)
			return;

		lock (m_timers)
		{
			foreach (infoTime timer in m_timers)
				timer.timeleft = Mathf.Max(0f, timer.timeleft - Time.deltaTime);
		}
	}
}
