/*
 * Holds an Animator reference set in the inspector; declares no behavior.
 */
using Common.AudioController;
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
    [SerializeField]
    private Animator thisAnimator;
}
