using System.Collections.Generic;

/// <summary>
/// Receives the result of PlatformHelper.SignIn.
/// </summary>
public interface SignInListener
{
	void OnResultSignInListener(NMResult result_, List<NMChannelConnectOption> conChannelConnectOption_);
}
