/*
 * Slides a platform along x when the player touches it and carries the bottle along. The first
 * Player-tagged trigger entry starts a DOTween that moves only the transform's x to the
 * destination's x over duration, leaving y and z alone. Each Player entry parents the bottle to
 * the platform and each Player exit unparents it.
 */
using UnityEngine;
using DG.Tweening;

public class SkateboardMover : MonoBehaviour {
    [SerializeField]
    private Transform thisTransform;

    [SerializeField]
    private Transform destination;

    [SerializeField]
    private float duration;
    private bool moving;
    private float startTime;
    private Vector3 startPosition;
    private Vector3 currentPosition;

    private Tween tweener;

    void Awake()
    {
        startPosition = thisTransform.position;
    }

    void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("Player"))
            return;
        // moving is never cleared when the tween ends, only in OnDisable, so the slide runs at
        // most once per enable.
        if (!moving)
        {
            startTime = Time.time;
            moving = true;
            currentPosition = thisTransform.position;
            tweener = DOTween.To(()=> thisTransform.position.x, x=> { var pos = thisTransform.position;
                                                                     pos.x = x;
                                                                     thisTransform.position = pos;
            },destination.position.x,duration);

        }

        // As a child of the platform, the bottle rides along while the tween changes the
        // platform's x.
        BottleControl.Instance.transform.parent = thisTransform;
    }


    void OnDisable()
    {
        tweener.Kill();
        moving = false;
    }

	void OnTriggerExit(Collider other) 
    {
        if (!other.CompareTag("Player"))
            return;
        BottleControl.Instance.transform.parent = null;
	}
}
