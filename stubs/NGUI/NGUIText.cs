// Stand-in for the UI widget kit's NGUIText: the text helpers labels use.
using System;
using System.Text;

public static class NGUIText
{
	// With no font and print region set up, nothing is measured to break on: lines break only where
	// the text breaks. Line ends are made plain '\n'.
	public static bool WrapText(string text, out string finalText)
	{
		finalText = text == null ? string.Empty : text.Replace("\r\n", "\n").Replace('\r', '\n');
		return true;
	}

	// Removes the inline colour tags ([rrggbb], [rrggbbaa] and [-]) that print nothing.
	internal static string StripColorTags(string text)
	{
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			if (text[i] == '[')
			{
				int end = text.IndexOf(']', i);
				int len = end - i - 1;
				if (end > i && (len == 1 && text[i + 1] == '-' || (len == 6 || len == 8) && IsHex(text, i + 1, len)))
				{
					i = end;
					continue;
				}
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}

	static bool IsHex(string s, int start, int len)
	{
		for (int i = start; i < start + len; i++)
		{
			if (!Uri.IsHexDigit(s[i]))
				return false;
		}
		return true;
	}
}
