// Stand-in for the UI widget kit's UISpriteData: one sprite's place in an atlas; holds its name and size.
public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}
