/// <summary>
/// Receives a game-center quest reward as the data string the platform sends.
/// </summary>
public interface QuestGameCenterListener
{
	void OnResultGameCenterQuestRewardListener(string strRewardData_);
}
