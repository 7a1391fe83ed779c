// Stand-in for the UI widget kit's UILabel: a text widget; holds its text and font size and measures the text it prints.
using UnityEngine;

public class UILabel : UIWidget
{
	string mText = string.Empty;

	public int fontSize = 16;
	public int maxLineCount;

	public string text
	{
		get { return mText; }
		set { mText = value ?? string.Empty; }
	}

	// No font is loaded, so text is measured with fixed advances: wide (CJK, Hangul) characters take
	// the font size, others half of it; a line is one font size high. Colour tags print nothing.
	public Vector2 printedSize
	{
		get
		{
			string[] lines = NGUIText.StripColorTags(mText).Split('\n');
			float w = 0f;
			foreach (string line in lines)
			{
				float lw = 0f;
				foreach (char ch in line)
					lw += ch >= 0x1100 ? fontSize : fontSize * 0.5f;
				w = Mathf.Max(w, lw);
			}
			return new Vector2(w, mText.Length == 0 ? 0f : lines.Length * fontSize);
		}
	}
}
