/*
 * Each frame finds every object tagged Point, stores them in Rooms and adds a test3 component to
 * any that lacks one, so each Point draws test3's red gizmo line.
 */
using UnityEngine;

public class test2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {}

    public GameObject[] Rooms;
    public GameObject player;
    public int inedx;
    private GameObject room;
    private GameObject playerobj;
	// Update is called once per frame
	void Update () {
       Rooms= GameObject.FindGameObjectsWithTag("Point");
        for(int i=0;i< Rooms.Length;i++)
        {

            if (!Rooms[i].GetComponent<test3>())
            {
                Rooms[i].AddComponent<test3>();
            }
        }
	}
  
    private void create()
    {
    }
}
