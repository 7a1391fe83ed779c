/*
 * Component holding a group ID, a position and a radius as public fields.
 */
using UnityEngine;

public class GroupSpawnInfo : MonoBehaviour
{
    public int GroupID;
    public Vector3 Position;
    public float Radius;
}
