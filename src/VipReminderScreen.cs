/*
 * A WindowUI subclass holding two texts, for the subscribe button and the description, plus IAP
 * settings; no methods.
 */
using MD;
using UnityEngine;
using UnityEngine.UI;
using Zenject;
#pragma warning disable CS0649

public class VipReminderScreen : WindowUI
{
    #region editor
    [SerializeField]
    private Text subscribeBtnSubText;

    [SerializeField]
    private Text descriptionMainText;
    #endregion

    [SerializeField]
    private IAPSettings iapSettings;

}
