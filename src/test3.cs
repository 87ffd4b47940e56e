/*
 * Draws a red vertical gizmo line from 10 units above to 10 units below the object.
 */
using UnityEngine;

public class test3 : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position+ new Vector3(0, 10, 0), transform.position - new Vector3(0, 10, 0));
    }
}
