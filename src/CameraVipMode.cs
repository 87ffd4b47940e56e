/*
 * Holds references to a standard camera object and a VIP camera object.
 */
using UnityEngine;

public class CameraVipMode : MonoBehaviour
{
    [SerializeField]
    private GameObject standardCamera;

    [SerializeField]
    private GameObject vipCamera;
}
