/*
 * Holds one sound name string set in the inspector; declares no behavior.
 */
using Common.AudioController;
using UnityEngine;

public class ColliderSound : MonoBehaviour
{
    [SerializeField]
    private string soundOnCollide;
}
