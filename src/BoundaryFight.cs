/*
 * Same min and max corner pair as Boundary, both corners starting at zero.
 */
using UnityEngine;


[System.Serializable]
public class BoundaryFight
{
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
}
