using UnityEngine;

/// <summary>
/// Same behaviour as Unlockdoor, applied to a second door.
/// </summary>
public class Unlockdoor1 : MonoBehaviour {
	public	GameObject doorButton;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other )
	{
		
		if (other.tag == "user") {
			doorButton.SetActive (true);
		}
	}
	/// <summary>
	/// Any exiting collider hides the button, even if the player is still inside.
	/// </summary>
	void OnTriggerExit ()
	{
		doorButton.SetActive (false);
	}
}
