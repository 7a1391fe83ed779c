/*
 * A consumable icon: each DoJob lowers count, and the event fires only while count stays at zero
 * or above. Starting from 10, ten calls fire and later ones do nothing.
 */
using UnityEngine;

public class UIGameIconComsume : UIGameIcon
{
    public int count = 10;

    public override void DoJob( Character subject , object param1 ,  object param2  )
    {
		
		count--;
		if(count >= 0)
		{
       		m_event.DoEvent( subject , -100, param1, count );
		}
    }
}
