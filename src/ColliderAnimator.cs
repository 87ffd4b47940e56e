/*
 * Holds an Animator and three trigger-name strings named for collide, leave and disable; declares
 * no behavior.
 */
using Common.AudioController;
using UnityEngine;

public class ColliderAnimator : MonoBehaviour
    {
        [SerializeField]
        private Animator animator;

        [SerializeField]
        private string animTrigOnCollide;

        [SerializeField]
        private string animTrigOnLeave;

        [SerializeField]
        private string animTrigOnDisable;
    }
