/*
 * Tutorial step with no setup or per-step work; when it ends, Exit re-enables the object's
 * BoxCollider if one exists.
 */
using UnityEngine;


public class ExplainTutorial : Tutorial
{
    public string m_TextName;
    public int m_NpcTableID;
    public int RewardID;
    public int m_UniqueType;

    public override void Init()
    { 
    }
    
    public override void Next()
    {
    }            			

    public override void Exit()
    {
        BoxCollider collider = gameObject.GetComponent<BoxCollider>();
        if (collider != null)
        {
            collider.enabled = true;
        }
    }
}
