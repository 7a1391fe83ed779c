using UnityEngine;

// A loaded asset bundle and the resource path it serves. The path is lowercased because
// ResourceManager matches it against lowercased keys.
public class DCBundle
{
	public AssetBundle _bundle;
	public string _path;

	public DCBundle(AssetBundle bundle, string path)
	{
		_bundle = bundle;
		_path = path.ToLower();
	}

	public DCBundle(WWW www, string path)
		: this(www.assetBundle, path)
	{
	}
}
