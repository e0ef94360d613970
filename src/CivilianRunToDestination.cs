using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Enabled by BreakDoor once the civilian's door breaks; the civilian runs to destination.
/// </summary>
public class CivilianRunToDestination : MonoBehaviour {

	public Transform destination;

	void Start () {
		GetComponent<NavMeshAgent>().destination = destination.position;
	}
}
