// Stand-in for the UI widget kit's UIFont: a bitmap font; only its line-ending helper is used.
using System.Text;
using UnityEngine;

public class UIFont : MonoBehaviour
{
	// Ends the current line: trailing spaces are dropped and a line break added.
	public static void EndLine(ref StringBuilder s)
	{
		int i = s.Length;
		while (i > 0 && s[i - 1] == ' ')
			i--;
		s.Length = i;
		s.Append('\n');
	}
}
