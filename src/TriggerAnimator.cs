/*
 * Stores an Animator and three trigger names for collide, leave and disable; no methods here fire
 * them.
 */
using UnityEngine;
#pragma warning disable 0649

public class TriggerAnimator : MonoBehaviour
{
    #region editor

    [SerializeField]
    private Animator animator;

    [SerializeField]
    private string animTrigOnCollide;

    [SerializeField]
    private string animTrigOnLeave;

    [SerializeField]
    private string animTrigOnDisable;

    #endregion
}
