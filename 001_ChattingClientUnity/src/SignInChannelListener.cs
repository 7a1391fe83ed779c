using System.Collections.Generic;

/// <summary>
/// Receives the results of PlatformHelper channel connect, option select and disconnect calls.
/// </summary>
public interface SignInChannelListener
{
	void OnResultChannelSignIn(NMResult result_, NMChannel eChannel_, List<NMChannelConnectOption> conChannelConnectOption_, bool bNeededToRestart_);
	void OnResultChannelSelectOptionListener(NMResult result_, NMChannel eChannel_, NMChannelConnectOptionType eSelectedOptionType_, bool IsNeededToRestrtGame_);
	void OnResultChannelSignOut(NMResult result_, NMChannel eChannel_);
}
