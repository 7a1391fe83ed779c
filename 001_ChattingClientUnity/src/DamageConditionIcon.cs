/*
 * Picks a buff, neutral or debuff icon for one damage action from the sign of its value, and hides
 * itself when the action is None or has no icon table entry.
 */
using UnityEngine;

public class DamageConditionIcon : MonoBehaviour 
{
    GameObject m_myObject;
    void Awake()
    {
        m_myObject = gameObject;
    }

    public UISprite m_iconSprite;

    public void Init(DamageAction action, float value)
    {
        if (action == DamageAction.None)
        {
            m_myObject.SetActive(false);
            return;
        }

        BuffIconProeprty prop = BuffIconTable.GetBuffIconProperty(action);
        if (prop == null)
        {
            m_myObject.SetActive(false);
            return;
        }

        m_myObject.SetActive(true);

        // For DAMAGE_RATE the sign is reversed: -0.1 shows the buff icon and 0.1 the debuff icon,
        // while other actions treat positive values as buffs.
        if (action == DamageAction.DAMAGE_RATE)
        {
            if(value < 0f)
            {
                m_iconSprite.spriteName = prop.BuffIconName;
            }
            else if(value == 0f)
            {
                m_iconSprite.spriteName = prop.NoneIconName;
            }
            else
            {
                m_iconSprite.spriteName = prop.DebuffIconName;
            }
        }
        else 
        {
            if (value > 0f)
            {
                m_iconSprite.spriteName = prop.BuffIconName;
            }
            else if (value == 0f)
            {
                m_iconSprite.spriteName = prop.NoneIconName;
            }
            else
            {
                m_iconSprite.spriteName = prop.DebuffIconName;
            }
        }
    }
}
