/*
 * Patrols a NavMeshAgent back and forth along z between initialPoint and destination, heading
 * first toward destination.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections;

public class PoliceAgent : MonoBehaviour {

    public Transform destination;
    public Transform initialPoint;
    private NavMeshAgent agent;
    private bool initialPosition;

    // Use this for initialization
    void Start () {

        agent = GetComponent<NavMeshAgent>();
        agent.destination = destination.position;
        
        

	}

    // Update is called once per frame
    void Update()
    {
        agent.speed = 3;
        // At or past destination's z the agent turns back, and at or below initialPoint's z it
        // heads out again. In between, the current target stays. This requires destination to lie
        // at a greater z than initialPoint.
        if (transform.position.z >= destination.transform.position.z)
        {
            GetComponent<NavMeshAgent>().destination = initialPoint.transform.position;
          
        }
        else if (transform.position.z <= initialPoint.transform.position.z)
        {
            GetComponent<NavMeshAgent>().destination = destination.transform.position;
        
        }
        
    }
    IEnumerator waitDestroyBanner()
    {
        yield return new WaitForSeconds(4);
        GetComponent<MapMarker>().enabled = true;
        
    }
}
