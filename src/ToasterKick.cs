/*
 * Kicks a bottle when something enters this trigger: unless the entering object is named
 * SO_Deskfan, it resets the assigned BottleControl's jumps and then calls Kick. In the editor it
 * draws a marker, a long red line along +x, a vertical drop line and one-unit spaced ticks.
 */
using UnityEngine;

public class ToasterKick : MonoBehaviour {

	[SerializeField]
	private BottleControl bottle;
	
	void Start () {
	}

	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name.Equals("SO_Deskfan")) return;		
		bottle.ResetJumps();
		bottle.Kick();
	}

    void OnDrawGizmos() {
		Gizmos.DrawSphere(transform.position,0.05f);
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(transform.position + new Vector3(800, 0, 0), 0.05f);
        Gizmos.DrawLine(transform.position, transform.position + new Vector3(800, 0, 0));
        Gizmos.DrawLine(transform.position, transform.position - new Vector3(0, 10, 0));
        // Outside play mode len 2 gives ticks at i = 0..11; in play mode a Player-to-Finish
        // distance of 7.5 gives ticks at i = 0..17.
        float len = 2;
        if (Application.isPlaying)
        {
            // While playing, both lookups need a Player-tagged and a Finish-tagged object in the
            // scene.
            len = Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position,GameObject.FindGameObjectWithTag("Finish").transform.position);
        }
        for(int i=0;i< len+10;i++)
        {
            Gizmos.DrawLine(transform.position + new Vector3(i, 0, 0), transform.position + new Vector3(i, 0, 0) - new Vector3(0, 10, 0));
        }
    }
}
