// Stand-in for the SDK's service manager: holds the constant settings dictionary the client reads and adds to.
using System.Collections.Generic;

public class NMGMC2ServiceManager
{
	static readonly NMGMC2ServiceManager s_instance = new NMGMC2ServiceManager();
	readonly Dictionary<string, string> m_constants = new Dictionary<string, string>();

	public static NMGMC2ServiceManager Instance
	{
		get { return s_instance; }
	}

	public Dictionary<string, string> GetConstantDic()
	{
		return m_constants;
	}
}
