/*
 * On the first Player collision, tweens the Rigidbody to the set z angle over the set time, then
 * makes it non-kinematic so physics takes over; OnDisable kills the tween and restores kinematic
 * mode so the chair can tip again.
 */
using DG.Tweening;
using UnityEngine;

public class FaillingChair : MonoBehaviour
{
    [SerializeField]
    private float rotation = 45;

    [SerializeField]
    private float time = 1;

    private Rigidbody rBody;

    private bool inRotate;

    private Tweener tweener;

    private void Awake()
    {
        rBody = GetComponent<Rigidbody>();
    }

    private void OnCollisionEnter(Collision c)
    {
        if (!c.gameObject.CompareTag("Player")) return;
        DoRotation();
    }

    private void DoRotation()
    {
        // Later hits are ignored until OnDisable clears this flag.
        if (inRotate) return;
        inRotate = true;
        tweener = rBody.DORotate(new Vector3(0, 0, rotation), time).OnComplete(() =>
        {
            rBody.isKinematic = false;
        });
    }

    private void OnDisable()
    {
        tweener.Kill();
        inRotate = false;
        rBody.isKinematic = true;
    }
}
