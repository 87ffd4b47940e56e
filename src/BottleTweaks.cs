/*
 * Holds inspector references to five tweakable float settings, the BottleControl they relate to
 * and a root view object; it declares no behavior acting on them.
 */
using System.Security.Cryptography;
using DG.Tweening;
using UnityEngine;

public class BottleTweaks : MonoBehaviour
{
    [SerializeField]
    private TweakableFloat gravity;

    [SerializeField]
    private TweakableFloat horizontalSpeed;

    [SerializeField]
    private TweakableFloat verticalSpeed;

    [SerializeField]
    private TweakableFloat speedFlip;

    [SerializeField]
    private TweakableFloat overshootKoeff;

    [SerializeField]
    private BottleControl bottle;

    [SerializeField]
    private GameObject rootView;
}
