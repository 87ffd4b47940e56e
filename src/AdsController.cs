/*
 * Declares an empty MonoBehaviour with no fields or behavior.
 */
using HeadTurn.ThirdParty.ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

public class AdsController : MonoBehaviour
    {

    }
