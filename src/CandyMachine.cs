/*
 * Holds a particle emitter reference and an integer turn-on time setting.
 */
using UnityEngine;

public class CandyMachine : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem emitter;

    [SerializeField]
    private int timeToTurnOn;
}
