/*
 * Swaps in the player's chosen bottle and follows it. Awake replaces the Player-tagged object with
 * a prefab loaded from Resources by the saved skin name. OnEnable finds the Player, tilts the
 * camera 20 degrees and picks a height offset by scene name. Start places the camera at once, and
 * Update then eases only x and z toward the target, keeping the height fixed from Start.
 */
using System;
using UnityEngine;

public class CameraFollow : MonoBehaviour
{

    private Transform trackingObject;

    public UnityEngine.Vector2 sourceAspect;

    public Vector3 offset;

    public bool offsetByAspect;

    public float speed;

    Vector3 pos;

   

    private void Awake()
    {
        // The saved skin name is used as a Resources path, with Functing_Bottle1 when none is
        // saved.
        InstantiateBottle(PlayerPrefs.GetString("CurrentSkinString","Functing_Bottle1"));
    }

    private void OnEnable()
    {
        trackingObject = GameObject.FindGameObjectWithTag("Player").transform;
        transform.localEulerAngles = new Vector3(20, 0, 0);
        // Scenes not listed keep a height offset of 3.
        var y = 3f;
        switch (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name)
        {
            case "Level":
                y = 0.77f;
                break;
            case "Level 1":
                y = 3.29f;
                break;
            case "Level 2":
                y = 2.83f;
                break;
            case "Level 3":
                y = 2.9f;
                break;
            case "Level 4":
                y = 1.99f;
                break;
            case "Level 5":
                y = 2.17f;
                break;
            case "Level 6":
                y = 0.76f;
                break;
            case "Level 7":
                y = 2.57f;
                break;
            case "Level 8":
                y = 2.42f;
                break;
            case "Level 9":
                y = 0.77f;
                break;
            case "Level 10":
                y = 1.74f;
                break;
            case "Level 11":
                y = 2.5f;
                break;
            case "Level 12":
                y = 1.66f;
                break;
            case "Level 13":
                y = 2.1f;
                break;
            case "Level 14":
                y = 1.15f;
                break;
            case "Level 15":
                y = 2.96f;
                break;
            case "Level 16":
                y = 0.43f;
                break;
            case "Level 17":
                y = 0.26f;
                break;
            case "Level 18":
                y = 2.1f;
                break;
            case "Level 19":
                y = 2.62f;
                break;
            case "Level 20":
                y = 1.89f;
                break;
            case "Level 21":
                y = 1.3f;
                break;
            case "Level 22":
                y = 2.7f;
                break;
            case "Level 23":
                y = 0.3f;
                break;
            case "Level 24":
                y = 1.74f;
                break;
            case "Level 25":
                y = 1.8f;
                break;
            case "Level 26":
                y = 0.89f;
                break;
            
            case "Level 27":
                y = -0.15f;
                break;
        }
        // The camera sits 1.5 ahead in x and 8 back in z of the target, at the scene's height.
        offset = new Vector3(1.5f,y,-8);
    }

    void Start()
    {
        if (trackingObject)
        {
            // A step of up to 50 units effectively snaps the camera to its spot at start.
            transform.position = Vector3.MoveTowards(transform.position, trackingObject.position + offset, 50);
            // Stores the full start position; Update overwrites only x and z, so the camera height
            // stays tied to the target's y at Start.
            pos = trackingObject.position;
        }
    }

    void Update()
    {
        // Unity treats a destroyed object as null, so the Player is looked up again after the
        // tracked one is destroyed.
        if(null == trackingObject) trackingObject= GameObject.FindGameObjectWithTag("Player").transform;
        if (trackingObject)
        {
            pos.x = trackingObject.position.x;
            pos.z = trackingObject.position.z;
            // Multiplying speed by deltaTime keeps the follow rate per second independent of frame
            // rate.
            transform.position = Vector3.MoveTowards (transform.position, pos + offset, speed*Time.deltaTime);
        }
    }


    void InstantiateBottle(string name)
    {
        // Only the position of the old Player is carried over to the new bottle.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        var p = player.transform.position;
        Destroy(player);
        GameObject bottle = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name));
        bottle.transform.position = p;
        // The world tracks the new bottle in place of the destroyed Player.
        WorldControl.Instance.trackedObject = bottle.transform;
        // The copy falls under Unity's gravity with its jump control switched off until the menu
        // starts play.
        bottle.GetComponent<BottleControl>().enabled = false;
        bottle.GetComponent<Rigidbody>().useGravity = true;

    }

}
