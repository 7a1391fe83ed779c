using UnityEngine;

public class PetEquipBack : MonoBehaviour {
	public GameObject m_Effect;
	// Use this for initialization
	void Start () {
		
		// Sets up rendering for the effect assigned in the inspector; m_Effect must be set before
		// Start.
		GameObjGenerator.Instance.SetParticleRender(m_Effect);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
}
