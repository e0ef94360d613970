/*
 * Steers a NavMesh agent toward a target, re-pathing at run speed when the target strays over 3
 * units from the cached destination, and idling once within 3 units.
 */
using UnityEngine.AI;
using UnityEngine;

public class RescuePrisoner : MonoBehaviour {
	private NavMeshAgent agent;
	private Vector3 destination;
	public Transform target;

	void Awake () {
	}

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();
		destination = agent.destination;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only a shift of more than 3 units from the cached destination sets a new path, so small
		// target moves keep the old one.
		if (Vector3.Distance(destination, target.position) > 3.0f) {
			GetComponent<Animator> ().Play ("Run");
			agent.speed = 8.0f;
			destination = target.position;
			agent.destination = destination;

		} else if (Vector3.Distance(this.transform.position, target.transform.position) <= 3.0f) {
			GetComponent<Animator> ().Play ("idle");
		}

	}
}
