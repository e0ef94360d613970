using UnityEngine;

/// <summary>
/// Shows the door button while the player stands inside the trigger.
/// </summary>
public class Unlockdoor : MonoBehaviour {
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
	/// Hides the button on any collider leaving, not only the player.
	/// </summary>
	void OnTriggerExit ()
	{
		doorButton.SetActive (false);
	}
}
