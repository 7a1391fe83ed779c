using UnityEngine;

public class Item : MonoBehaviour
{
    bool m_isinitial = false;
	public ItemStateMachine m_stmachine;

	public int ID;
	public string prefab;
    
    public bool haveTrigger = false;
    public int triggerID = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Registers the item's states once; further calls do nothing.
	/// </summary>
	public void Initilize()
	{
        if (!m_isinitial)
        { 
		    m_stmachine.RegisterState();
		    m_stmachine.EnableDefaultState();
		    m_isinitial = true;
        }
	}


}
