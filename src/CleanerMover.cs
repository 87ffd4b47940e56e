/*
 * GenericInteractive subclass holding a hand transform, an x range and two path times.
 */
using DG.Tweening;
using UnityEngine;

[System.Serializable]
public class CleanerMover : GenericInteractive
{
    [SerializeField]
    private Transform cleanerHand;

    public float minX;

    public float maxX;

    public float firstPathTime;

    public float secondPathTime;
}
