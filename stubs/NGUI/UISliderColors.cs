// Stand-in for the UI widget kit's UISliderColors: the colour bands a bar's sprite takes along its value; holds them.
using UnityEngine;

public class UISliderColors : MonoBehaviour
{
	public Color[] colors = new Color[] { Color.red, Color.yellow, Color.green };
}
