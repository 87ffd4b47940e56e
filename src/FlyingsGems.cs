/*
 * Holds references for a gem reward effect: its RectTransform, a particle system with a speed, a
 * label, and start and end RectTransforms.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FlyingsGems : MonoBehaviour
{
    [SerializeField]
    private RectTransform thisTransform;
    
    [SerializeField]
    private ParticleSystem coinsParticles;

    [SerializeField]
    private float particleSpeed;

    [SerializeField]
    private Text flyingGemsLabel;

    [SerializeField]
    private RectTransform targetFrom;

    [SerializeField]
    private RectTransform targetTo;
}
