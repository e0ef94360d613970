using UnityEngine;

/// <summary>
/// The female boards once her collider meets the helipad, and the level is won.
/// </summary>
public class EnterHeli : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		if (other.GetComponent<Helipad>()) {
			gameObject.SetActive(false);
			GlobalGameHandler.LevelSuccessFlag = true;
		}
	}
}
