/// <summary>
/// The server notice fetched from the CDN before the settings (servernotice_android.json):
/// serveruse 0 means the servers are closed for maintenance.
/// </summary>
public class CDNConfigForServerNotice
{
	public int serveruse;
}
