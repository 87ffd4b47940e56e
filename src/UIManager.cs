/*
 * Holds editor references to the screens, HUD and waiting root objects, plus screen settings, a
 * GamePlayControl and a GameManager; no methods use them.
 */
using DarkTonic.MasterAudio;
using MD;
using UnityEngine;
using Zenject;
#pragma warning disable CS0649

public class UIManager : MonoBehaviour
{
    #region editor

    [SerializeField] private GameObject screensRoot;
    [SerializeField] private GameObject hudRoot;
    [SerializeField] private GameObject waitingRoot;

    #endregion

    [SerializeField]
    private ScreensSettings screensSettings;

    [SerializeField]
    private GamePlayControl gamePlay;

    [SerializeField]
    private GameManager gameManager;
}
