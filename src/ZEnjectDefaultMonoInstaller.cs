/*
 * A Zenject MonoInstaller holding editor references to a GameManager and a GamePlayControl; no
 * bindings are declared here.
 */
using UnityEngine;
using Zenject;

public class ZEnjectDefaultMonoInstaller : MonoInstaller<ZEnjectDefaultMonoInstaller>
{
    #region editor
    [SerializeField]
    private GameManager gameManager;

    [SerializeField]
    private GamePlayControl gamePlayControl;
    #endregion
}
