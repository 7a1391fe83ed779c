/// <summary>
/// The CDN settings (CDNConfig) read at start by LogoDisplay.
/// </summary>
public class LoadCDNConfigJSON : CDNJSONDownloader<LoadCDNConfigJSON, CDNConfig>
{
	// The start texts are only needed until the language bundle is there.
	public void ClearAllTextData()
	{
		GetData().text.Clear();
	}
}
