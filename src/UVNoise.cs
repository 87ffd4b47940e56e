/*
 * Stores a UV random range, a frame delay, a smooth-scroll vector and a target renderer; no
 * methods.
 */
using UnityEngine;

public class UVNoise : MonoBehaviour
{

    #region editor

    [SerializeField]
    private Vector2 uvRand;

    [SerializeField]
    private float frameDelay;

    [SerializeField]
    private Vector2 smoothScroll;

    [SerializeField]
    private Renderer renderModel;

    #endregion

}
