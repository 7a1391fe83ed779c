/*
 * A four-way button direction, RIGHT 0 through DOWN 3, that Unity can serialize.
 */
using UnityEngine;

[System.Serializable]
public enum BUTTON_DIR
{ 
     RIGHT, 
     LEFT,
     UP,
     DOWN
}
