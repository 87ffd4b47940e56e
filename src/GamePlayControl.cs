using UnityEngine;

/// <summary>
/// Ends the level: the bottle takes no more taps once the finish is reached.
/// </summary>
public class GamePlayControl : MonoBehaviour
{
    public static GamePlayControl Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void FinishLevel()
    {
        // With its control off, taps on the level-complete screen kick nothing.
        BottleControl.Instance.enabled = false;
    }
}
