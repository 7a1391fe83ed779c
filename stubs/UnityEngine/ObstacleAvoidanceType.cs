// Stand-in for the engine's ObstacleAvoidanceType: a navigation agent's avoidance quality.
namespace UnityEngine
{
	public enum ObstacleAvoidanceType
	{
		NoObstacleAvoidance = 0,
		MedQualityObstacleAvoidance = 2,
		HighQualityObstacleAvoidance = 4
	}
}
