// Stand-in for the UI widget kit's UIScrollBar: a bar showing a scroll position; holds its value and foreground.
public class UIScrollBar : UIProgressBar
{
}
