/*
 * Holds inspector references for a scrolling shop panel: a title image and text, an
 * EnhancedScroller with a DynamicBuyGroupListView cell prefab, page dots and per-group title
 * styles. It also holds the currently selected bottle group. No behavior is declared.
 */
using System.Collections.Generic;
using Common.AudioController;
using Common.CrossScene;
using Common.CustomSampler;
using Common.Localizations;
using Common.UI;
using Common.UI.NavigationController;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI;
using DG.Tweening;
using System;
using Common.CrossScene.CrossSystems;
using Common.Tutorial;
using GDWData;
using Sirenix.OdinInspector;
using UnityEngine.EventSystems;

public class DynamicBuyItemsListPanel : MonoBehaviour
{
    [SerializeField]
    private Image listTitleImage;

    [SerializeField]
    private Text listTitleText;

    [SerializeField]
    protected EnhancedScroller scroller;

    [SerializeField]
    protected DynamicBuyGroupListView itemPrefab;

    [SerializeField]
    private List<Image> scrollPageDots;

    [SerializeField]
    private List<ScrollTitleData> titlesData;

    /// <summary>
    /// Title style for one bottle group: background color, text color and title string.
    /// </summary>
    [System.Serializable]
    private class ScrollTitleData
    {
        public EBottleGroupType bottleGroupType;

        public Color color;
        
        public Color textColor;

        public string titleStr;
    }

    public EBottleGroupType currentBottleGroupType;
}
