using UnityEngine;

/// <summary>
/// nearHeli is true while a car is inside the helipad's trigger.
/// </summary>
public class Helipad : MonoBehaviour {

	public static bool nearHeli;

	void Awake () {
		nearHeli = false;
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			nearHeli = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.tag == "Player") {
			nearHeli = false;
		}
	}
}
