/*
 * Handles the bike's collisions. Hitting a TrafficVehicals collider lowers
 * GlobalGameHandler.damage_player. Hitting a StreetLight that has a Rigidbody makes that body
 * non-kinematic, so physics can move it.
 */
using UnityEngine;

public class bikeDetect : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		Debug.Log ("Bike Detection  "+col.collider.tag);
		if (col.collider.tag == "TrafficVehicals") {
			// Levels 1 to 3 cost 2 points per hit, and level 4 onwards costs 4.
			if (GlobalGameHandler.LevelNo <= 3) {
				GlobalGameHandler.damage_player -= 2;
			} else {
				GlobalGameHandler.damage_player -= 4;
			}
		}

		if (col.collider.tag == "StreetLight") {
			if (col.collider.GetComponent<Rigidbody> ()) {
				col.collider.GetComponent<Rigidbody> ().isKinematic = false;

			}
		}


	}
}
