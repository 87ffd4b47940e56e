/*
 * Holds editor references for a slider with its label and value texts, plus min, max and step
 * values and a parameter name; no methods.
 */
using MD;
using UnityEngine;
using UnityEngine.UI;

public class TweakableFloat : MonoBehaviour
{
    #region editor
    [SerializeField]
    private Slider slider;

    [SerializeField]
    private Text label;

    [SerializeField]
    private Text value;

    [SerializeField]
    private float minValue;

    [SerializeField]
    private float maxValue;

    [SerializeField]
    private float stepValue;

    [SerializeField]
    private string nameParam;

    #endregion
}
