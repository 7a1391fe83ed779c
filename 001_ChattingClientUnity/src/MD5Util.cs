using System;
using System.Security.Cryptography;

// MD5 of a byte block as lowercase hex; bundles carry it as their CRC.
public static class MD5Util
{
	public static string GetHash(byte[] data)
	{
		return Convert.ToHexString(MD5.HashData(data)).ToLower();
	}

	public static bool Check(string hash, byte[] data)
	{
		return string.Equals(hash, GetHash(data), StringComparison.OrdinalIgnoreCase);
	}
}
