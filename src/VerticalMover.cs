using DG.Tweening;
using UnityEngine;

/// <summary>
/// Moves a rigidbody up and down between minY and maxY relative to its parent, looping forever.
/// </summary>
[System.Serializable]
public class VerticalMover : GenericInteractive
{
    public float minY = -0.5f;

    public float maxY = 0.5f;

    public float timeAnim = 3f;

	/// <summary>
	/// Each run's period varies randomly by up to plus or minus this amount; 3 with 0.5 gives 2.5
	/// to 3.5 seconds.
	/// </summary>
	public float timeAnimRndBias = 0.5f;

    private Rigidbody body;

    private Vector3 initLocalPos;

    private Vector3 initGlobalPos;

    private float localY;

    private Tween mover;


    /// <summary>
    /// инициализация. нужно вызвать перед Run
    /// </summary>
	public void Init()
    {
        // Requires a Rigidbody on this object and a parent transform.
        body = GetComponent<Rigidbody>();
        initLocalPos = body.transform.localPosition;
        initGlobalPos = transform.parent.position;

        // Init already starts the motion, so no separate Run call is needed after it.
        Run();
    }

 
    public void Run()
    {
	    // Any previous tween is killed first, so repeated calls never stack two tweens on one
	    // body.
	    if (mover != null)
	    {
		    mover.Kill();
		    mover = null;
	    }

        // Every run restarts from the bottom of the range.
        localY = minY;

        mover = DOTween.To(() => localY, value => localY = value, maxY, (timeAnim+Random.Range(-timeAnimRndBias, timeAnimRndBias)))
            .SetLoops(-1, LoopType.Yoyo)
            .OnUpdate(() =>
        {
            // Y is applied as an offset from the parent's current position, so the mover follows a
            // moving parent; x and z keep the body's own offset from it.
            body.MovePosition(transform.parent.position + new Vector3(initLocalPos.x, localY, initLocalPos.z));
        });


    }

    public void OnDisable()
    {
        // Nothing to stop if no tween was started.
        if (mover == null)
            return;
        mover.Kill();
        mover = null;
    }
    
	/// <summary>
	/// Re-enabling restarts the motion that OnDisable killed.
	/// </summary>
	public void OnEnable()
	{
		Init();
		Run();
	}
}
