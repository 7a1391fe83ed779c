/*
 * Relays ShowCard1 and HideCard1 as ShowCard and HideCard messages sent up the parent chain, where
 * a matching method on the object or any ancestor handles them; if no receiver exists, no error is
 * raised.
 */
using UnityEngine;

public class SeizerAnimationKey : MonoBehaviour 
{
	public void ShowCard1()
	{
		this.SendMessageUpwards("ShowCard", SendMessageOptions.DontRequireReceiver);
	}

	public void ShowCard2()
	{
	}
	public void ShowCard3()
	{
	}
	public void ShowCard4()
	{
	}
	public void ShowCard5()
	{
	}
	public void ShowCard6()
	{
	}

	public void HideCard1()
	{
		this.SendMessageUpwards("HideCard", SendMessageOptions.DontRequireReceiver);
	}
	public void HideCard2()
	{
	}
	public void HideCard3()
	{
	}
	public void HideCard4()
	{
	}
	public void HideCard5()
	{
	}
	public void HideCard6()
	{
	}
}
