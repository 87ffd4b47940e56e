/*
 * Declares an empty class with no fields, properties or methods.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class AudioLoaderOptimizer
{
}
