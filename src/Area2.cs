/*
 * Enables the NavMeshAgent, Fight and RotateTurret components of three assigned gangsters once the
 * player is within 17 world units of this object. The check runs every frame, so the components
 * are re-enabled each frame while the player stays in range and all three gangsters exist.
 */
using UnityEngine;

public class Area2 : MonoBehaviour {

    public GameObject gangster1;
    public GameObject gangster2;
    public GameObject gangster3;
    public GameObject player;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        // The player must be assigned here. A player at distance 17.0 does not count, because the
        // test is strictly less than 17.
        if (Vector3.Distance(transform.position, player.transform.position) < 17)
        {
            // All three must still exist. If one is destroyed, the other two get no enabling from
            // this code.
            if (gangster1 && gangster2 && gangster3)
            {
                gangster1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                gangster1.GetComponent<Fight>().enabled = true;
                gangster1.GetComponent<RotateTurret>().enabled = true;
                gangster2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                gangster2.GetComponent<Fight>().enabled = true;
                gangster2.GetComponent<RotateTurret>().enabled = true;
                gangster3.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                gangster3.GetComponent<Fight>().enabled = true;
                gangster3.GetComponent<RotateTurret>().enabled = true;
            }
        }
    }
}
