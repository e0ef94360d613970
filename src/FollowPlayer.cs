using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// While enabled, this object's NavMeshAgent heads for the "Main Player" each frame.
/// </summary>
public class FollowPlayer : MonoBehaviour {

	private Transform player;

	void Start () {
		player = GameObject.Find("Main Player").transform;
	}

	void Update () {
		GetComponent<NavMeshAgent>().destination = player.position;
	}
}
