/*
 * Declares a plain empty class with no fields, properties or methods.
 */
using UnityEngine;

public class ResonanceAudioHelper
{
}
