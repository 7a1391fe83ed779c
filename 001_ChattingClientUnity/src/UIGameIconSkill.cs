/*
 * A skill icon whose DoJob fires its event with -100 and the first parameter.
 */
using UnityEngine;

public class UIGameIconSkill : UIGameIcon
{
    public override void DoJob( Character subject , object param1 ,  object param2  )
    {
        m_event.DoEvent( subject , -100, param1 );
    }

}
