/*
 * Holds only an editor-set reference to a box cover transform; it has no behaviour.
 */
using UnityEngine;

public class SurprizeBox : MonoBehaviour {
    [SerializeField]
    private Transform BoxCover;
}
