/*
 * Holds an editor-chosen movement Mode (Static, HorizontalMove, VerticalMove or BreakRight) and an
 * array of GenericInteractive movers; no logic reads them here.
 */
using UnityEngine;
using Zenject;
using MD;
#pragma warning disable CS0649

public class ShelfObject : MonoBehaviour
{
    public enum Mode
    {
        Static,
        HorizontalMove,
        VerticalMove,
        BreakRight
    }
    
    #region editor

    [SerializeField]
    public Mode mode;

    [SerializeField]
    private GenericInteractive[] movers;

    #endregion
}
