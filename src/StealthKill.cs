/*
 * Kill starts a two-second stab window. It sets the shared stabbing flag, enables the StabCol
 * BoxCollider, turns on camera velocity following and plays the player's "stab" animation. A
 * coroutine then undoes each change, while StabKill may clear the flag earlier when it takes the
 * stab.
 */
using UnityEngine;
using System.Collections;
using EVP;
public class StealthKill : MonoBehaviour {
	public GameObject StabCol;
	/// <summary>
	/// Static and shared with StabKill, which reads it and clears it.
	/// </summary>
	public static bool stabbing = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Kill()
	{
		stabbing = true;
		StabCol.GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("RCCMainCamera").GetComponent<VehicleCameraController>().smoothFollowSettings.followVelocity = true;
		GameObject.Find ("Main Player").GetComponent<Animator>().Play("stab");
		StartCoroutine (stabWait ());

		}
	/// <summary>
	/// Once two seconds pass, the collider, the camera setting and the flag are reset, whether or
	/// not a stab landed.
	/// </summary>
	IEnumerator stabWait()
	{
		yield return new WaitForSeconds (2.0f);
		StabCol.GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("RCCMainCamera").GetComponent<VehicleCameraController>().smoothFollowSettings.followVelocity = false;
		stabbing = false;
	}

}
