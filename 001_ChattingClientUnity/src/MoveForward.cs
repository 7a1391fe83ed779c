using UnityEngine;

// Pushes its object along its own forward direction at Speed units per second while present; a
// skill state removes it when the skill ends.
public class MoveForward : MonoBehaviour
{
	public float Speed;

	void Update()
	{
		transform.position += transform.forward * (Speed * Time.deltaTime);
	}
}
