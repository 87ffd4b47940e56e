/*
 * Base MonoBehaviour for screens: it stores a protected screen type, a root view, hide-begin and
 * show-begin UnityEvents and an Animator, with no methods declared here.
 */
using DarkTonic.MasterAudio;
using MD;
using UnityEngine;
using UnityEngine.Events;
using Zenject;
#pragma warning disable 0649

public class WindowUI : MonoBehaviour
{
    #region editor

    [SerializeField]protected EScreenType screenType;
    
    [SerializeField]private GameObject rootView;

    [SerializeField] private UnityEvent hideBegin;
    [SerializeField] private UnityEvent showBegin;
    
    [SerializeField]
    private Animator animatorUI;


    #endregion


}
