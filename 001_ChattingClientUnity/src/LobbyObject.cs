/*
 * Exposes the GameObject of the most recently awoken LobbyObject through a static property.
 */
using UnityEngine;

public class LobbyObject : MonoBehaviour
{
    private static GameObject myObject = null;
    public static GameObject MyObject { get { return myObject; } }

    void Awake() { myObject = gameObject; }
}
