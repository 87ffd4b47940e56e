using UnityEngine;

/// <summary>
/// Base of the shelf movers; it holds nothing of its own.
/// </summary>
public class GenericInteractive : MonoBehaviour
{
}
