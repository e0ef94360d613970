/*
 * Acts as a trigger on a child of an enemy. When the "user" enters, it shows the camera
 * controller's stab button, and leaving hides it. If StealthKill.stabbing is set when any collider
 * enters, it clears the flag and stops the parent's PoliceAgent and NavMeshAgent. It then moves
 * the parent to spawnPos, turns off its own BoxCollider and hides the button.
 */
using UnityEngine;
using UnityEngine.AI;

public class StabKill : MonoBehaviour {

	public Transform player;
	public Transform spawnPos;
	void OnTriggerEnter(Collider other)
	{
		// Here tag is this object's own tag, so a "vision" trigger never shows the button.
		if (other.tag == "user" && tag != "vision") 
			{
				Debug.Log ("im in");
				GameObject.Find("RCCMainCamera").GetComponent<GamPlayController>().stab.SetActive (true);
			}
				
		// This runs for any collider, not only the user, and clearing the flag lets only one enemy
		// take the stab.
		if (StealthKill.stabbing) 
		{
			StealthKill.stabbing = false;
			GetComponentInParent<PoliceAgent> ().enabled = false;
			GetComponentInParent<NavMeshAgent> ().enabled = false;
			transform.parent.localPosition = spawnPos.position;
			GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find("RCCMainCamera").GetComponent<GamPlayController>().stab.SetActive (false);

		}
		


	}
	void OnTriggerExit( Collider other)
	{
		if (other.tag == "user") 
		{
			GameObject.Find("RCCMainCamera").GetComponent<GamPlayController>().stab.SetActive (false);
		}
	}
	
}
