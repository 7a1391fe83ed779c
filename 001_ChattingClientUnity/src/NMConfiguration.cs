// Stand-in for the sign-in SDK's NMConfiguration: the service zone and the SDK's display language.
// Written beside NMLanguage.cs, the SDK enum the client ships, because the stand-ins in stubs cannot name it.
public static class NMConfiguration
{
	static NMLanguage s_language = NMLanguage.English;

	public static string GetZone()
	{
		return NMConfigurationManager.Instance.Zone;
	}

	public static void SetLanguage(NMLanguage language)
	{
		s_language = language;
	}
}
