/// <summary>
/// The server notice (CDNConfigForServerNotice) read at start by LogoDisplay.
/// </summary>
public class ServerNoticeCDNConfigJSON : CDNJSONDownloader<ServerNoticeCDNConfigJSON, CDNConfigForServerNotice>
{
	// The notice is only needed until login; it is fetched afresh on the next start.
	public void ClearAllData()
	{
		StopDownload();
		GetData().serveruse = 0;
	}
}
