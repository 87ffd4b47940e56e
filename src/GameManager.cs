using UnityEngine;

/// <summary>
/// Referenced by the installer and the UI manager; it holds nothing of its own.
/// </summary>
public class GameManager : MonoBehaviour
{
}
