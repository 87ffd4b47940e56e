/*
 * An empty WindowUI subclass that adds no fields or methods of its own.
 */
using MD;
using UnityEngine;
#pragma warning disable 0649

public class WaitingScreen : WindowUI
{

}
