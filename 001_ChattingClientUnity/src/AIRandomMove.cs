/*
 * Tracks a random-length timer from the spawn position: the first period is 2 to 4 seconds, later
 * ones 5 to 9 (Range with ints excludes the max). On each expiry RanDomMove picks a point offset
 * -3 to 2 on X and Z from spawn.
 */
using UnityEngine;

public class AIRandomMove : MonoBehaviour {
	private Vector3 spawnPosition;
	private float basetime;
	private float randommovetime;
	
	// Use this for initialization
	void Start () {
		randommovetime = Random.Range(2, 5);
		basetime = Time.fixedTime;
		spawnPosition = rigidbody.transform.position;
	}

	// Update is called once per frame
	void Update () {
		if(Mathf.Abs(basetime-Time.fixedTime)>randommovetime)
		{
			basetime = Time.fixedTime;
			randommovetime = Random.Range(5, 10);
			RanDomMove();
		}

	}
	void RanDomMove()
	{
		Vector3 destPosition = spawnPosition;
		destPosition +=  new Vector3(Random.Range(-3, 3), 0, Random.Range(-3,3) );
	}
}
