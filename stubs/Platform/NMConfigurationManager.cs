// Stand-in for the SDK's configuration manager: the service zone is "dev" (the stand-ins on 127.0.0.1), never "real".
public class NMConfigurationManager
{
	static readonly NMConfigurationManager s_instance = new NMConfigurationManager();

	public static NMConfigurationManager Instance
	{
		get { return s_instance; }
	}

	public string Zone
	{
		get { return "dev"; }
	}
}
