/*
 * A WindowUI subclass holding the shop's editor references: a small back panel, the current bottle
 * root, the unlock-random button with its disable object and tween, the gift-ads button with its
 * disable object, the diamonds label, a buy-items list panel with its item prefab, bottle settings
 * and a flying-gems effect. It declares no methods.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Zenject;
using MD;
#pragma warning disable 0649

public class ShopScreen : WindowUI
{
	#region editor

	[SerializeField]
	private RectTransform smallBackTransform;

	[SerializeField]
	private Transform currentBottleRoot;


	[SerializeField]
	private Button unlockRandomButton;

	[SerializeField]
	private GameObject unlockRandomButtonDisable;

	[SerializeField]
	private DOTweenAnimation unlockRandomButtonTween;

	[SerializeField]
	private Button giftAdsButton;

	[SerializeField]
	private GameObject giftAdsButtonDisable;

	[SerializeField]
	private Text diamondsValueText;

	[SerializeField]
	private DynamicBuyItemsListPanel dynamicBuyItemsListPanel;

	[SerializeField]
	private GameObject buyItemPrefab;

	[SerializeField]
	private BottlesSettings bottlesSettings;

	[SerializeField]
	private FlyingsGems flyingGems;

	#endregion
}
