/*
 * Wakes three assigned enemies when the player comes within 17 units of this object, by enabling
 * each one's NavMeshAgent, Fight and RotateTurret components. The check repeats every frame, and
 * the player reference must be assigned for it to run.
 */
using UnityEngine;

public class Area1 : MonoBehaviour {

    public GameObject gangster4;
    public GameObject gangster5;
    public GameObject gangster6;
    public GameObject player;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        // The comparison is strict, so a player 16.9 units away triggers activation and one
        // exactly 17 units away does not.
        if (Vector3.Distance(transform.position, player.transform.position) < 17)
        {
            // Unity's bool test on a GameObject is false once the object is destroyed, so losing
            // any one gangster stops this branch for all three.
            if (gangster4 && gangster5 && gangster6)
            {
                gangster4.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                gangster4.GetComponent<Fight>().enabled = true;
                gangster4.GetComponent<RotateTurret>().enabled = true;
                gangster5.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                gangster5.GetComponent<Fight>().enabled = true;
                gangster5.GetComponent<RotateTurret>().enabled = true;
                gangster6.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                gangster6.GetComponent<Fight>().enabled = true;
                gangster6.GetComponent<RotateTurret>().enabled = true;
            }
        }
    }
}
