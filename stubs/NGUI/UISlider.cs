// Stand-in for the UI widget kit's UISlider: a progress bar the user can drag; holds its value.
public class UISlider : UIProgressBar
{
}
