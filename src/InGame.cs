/*
 * Drives the level progress bar. Start takes the tracked player and the last room from
 * WorldControl, measures the level span in Init, and writes the current and next level numbers.
 * Each frame, Update turns the player's distance to that last room into a 0..1 fill amount for
 * fillImage.
 */
using UnityEngine;
using UnityEngine.UI;
public class InGame : MonoBehaviour {
    public static InGame instance;
    public Transform player;
    public Transform target;
    public Text currentLevel;
    public Text nextLevel;
    public Image fillImage;
    private float DistanceRequired;
    private float CurrentProgressNormalized;

	void Start () {
		
        WorldControl worldControl = FindObjectOfType<WorldControl>();
		player = worldControl.trackedObject;
		target = worldControl.Rooms[worldControl.Rooms.Count - 1].transform;
		Init();
        currentLevel.text = worldControl.currentLevel.ToString();
        nextLevel.text = (worldControl.currentLevel + 1).ToString();
    }

    private void Update()
    {
        float currentDistanceFromTarget = Vector3.Distance(target.position, player.position);
        UpdateDistance(currentDistanceFromTarget);
    }

    public void Init()
    {
      // Span from the spawn point of Rooms[1] to the end point of the next-to-last room, so at
      // least two rooms must exist; a span of zero would make the division in UpdateDistance
      // meaningless.
      DistanceRequired = WorldControl.Instance.Rooms[WorldControl.Instance.Rooms.Count-2].EndPointPos.x - WorldControl.Instance.Rooms[1].SpawnPointPos.x;
        CurrentProgressNormalized = 0;
    }

    /// <summary>
    /// Example: with DistanceRequired 50 and distanceNow 20 the fill is 1 - 20/50 = 0.6; any
    /// distance above 50 clamps to 0.
    /// </summary>
    public void UpdateDistance(float distanceNow)
    {
        // The part of the level already covered, clamped to 0..1 for the fill amount.
        CurrentProgressNormalized = Mathf.Clamp01(1 - distanceNow / DistanceRequired);
        fillImage.fillAmount = CurrentProgressNormalized;
    }
}
