/*
 * Pair of 2D corners; Joystick clamps its graphic's pixel inset between min and max.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
}
