using UnityEngine;

/// <summary>
/// Offers the car while the player stands in its trigger. Stay, not Enter, because RCCCarChange
/// clears CarObject every frame the player is on foot.
/// </summary>
public class CarScript : MonoBehaviour {

	public static bool inCar;

	void Awake () {
		inCar = false;
	}

	void OnTriggerStay (Collider other) {
		if (other.tag == "user") {
			BuutonFunctionHandler.CarObject = gameObject;
			BuutonFunctionHandler.carButton.SetActive(true);
			inCar = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.tag == "user") {
			BuutonFunctionHandler.carButton.SetActive(false);
			inCar = false;
		}
	}
}
