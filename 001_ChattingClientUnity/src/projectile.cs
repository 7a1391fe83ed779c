/*
 * Pushes itself forward with force 1000 once, then destroys itself after 5 seconds or on touching
 * a collider tagged differently from it.
 */
using UnityEngine;

public class projectile : MonoBehaviour {

	public Transform trans;

	private float starttime;

	void Start () {
		rigidbody.AddForce(transform.forward * 1000);
		starttime = Time.time;
	}

	void Update () {

		if(Mathf.Abs(starttime-Time.time)>5.0f)
		{
			Object.DestroyObject(gameObject);
		}

	}

	void OnTriggerEnter(Collider collide)
	{
		if(collide.tag == gameObject.tag)
			return;
		Object.DestroyObject(gameObject);
	}
}
