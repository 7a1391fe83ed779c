// Stand-in for the UI widget kit's SpringPosition: springs an object toward a position; only switched on and off here.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
}
