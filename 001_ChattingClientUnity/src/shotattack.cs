/*
 * On the "shot" animation key event with a target set, spawns the shot prefab at the left hand,
 * aimed at 0.5 units above the target's position.
 */
using UnityEngine;

public class shotattack : MonoBehaviour {

	public GameObject shot;
	public GameObject lefthand;
	public GameObject righthand;
	GameObject targetobj;

	// Use this for initialization
	void Start () {
	
	}

	void AniKeyEvent(string keyname)
	{
		if(targetobj && keyname=="shot")
		{
		Vector3 targetpostion=targetobj.transform.position;
		targetpostion.y+=0.5f; 

		Quaternion sot=Quaternion.LookRotation(targetpostion-lefthand.transform.position);
		Object.Instantiate(shot,lefthand.transform.position,sot);
		}
	}
	
	void setTargetObject(GameObject tobj)
	{
		targetobj=tobj;
	}
}
