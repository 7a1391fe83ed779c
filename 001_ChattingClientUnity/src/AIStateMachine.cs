/// <summary>
/// State machine type for AI, adding nothing to StateMachine's behavior.
/// </summary>
public class AIStateMachine : StateMachine
{
	public AIStateMachine() : base()
	{
	}
}
