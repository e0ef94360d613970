using UnityEngine;

/// <summary>
/// On sighting the player, the parent guard stops patrolling and starts following and turret
/// rotation.
/// </summary>
public class VisionDetection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter( Collider other)
	{
		if (other.tag == "user") {
			Debug.Log ("detected");
			GetComponentInParent<FollowPlayer> ().enabled = true;
			GetComponentInParent<PoliceAgent> ().enabled = false;
			GetComponentInParent<RotateTurret> ().enabled = true;
			
		}
	}
	
	}
