/*
 * Serializable GenericInteractive subclass holding a turn angle and animation time.
 */
using DG.Tweening;
using UnityEngine;

[System.Serializable]
public class BreakRightMover : GenericInteractive
{
    public float angleTurn;
    public float timeAnim;
   
}
