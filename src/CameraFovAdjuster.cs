/*
 * Holds camera settings: default and minimum field of view, plus a reference width and height.
 */
using UnityEngine;

public class CameraFovAdjuster : MonoBehaviour
{
    [SerializeField]
    private Camera thisCamera;

    [SerializeField]
    private float defaultFov;

    [SerializeField]
    private float minFov;

    [SerializeField]
    private int defaultWidth;

    [SerializeField]
    private int defaultHeight;
}
