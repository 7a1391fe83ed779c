/*
 * Holds a character's move speed, named float values and a sound name as plain public fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class chrProperty : MonoBehaviour
{
    public float movespeed = 0;
    public Dictionary<string, float> curvemap = new Dictionary<string, float>();
    public string damageSound = "Sound";
}
