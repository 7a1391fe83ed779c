using UnityEngine;

// Marks an effect instance under a model, so a state can find and remove the effects it left.
public class Effect_Controller : MonoBehaviour
{
}
