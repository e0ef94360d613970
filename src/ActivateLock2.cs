/*
 * Runs the same unlock sequence for a second door: after the three-second wait it tweens the door
 * open and enables rescue on prisoner1.
 */
using UnityEngine;
using System.Collections;

public class ActivateLock2 : MonoBehaviour {
	
	public GameObject door;
	
	public GameObject parkspot;
	
	void Awake ()
	{
		parkspot.SetActive(false);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void doorOpen()
	{
		GetComponent<Animator>().Play("unlock1");
		StartCoroutine(doorWait());
	}
	
	IEnumerator doorWait()
	{
		yield return new WaitForSeconds(3.0f);
		door.GetComponent<TweenRotation>().enabled = true;
		
		
		GameObject.Find("prisoner1").GetComponent<RescuePrisoner>().enabled = true;
		
		// Shows the parkspot only once both prisoners' rescue scripts are enabled; ActivateLock
		// enables the one on prisoner.
		if (GameObject.Find("prisoner").GetComponent<RescuePrisoner>().enabled && GameObject.Find("prisoner1").GetComponent<RescuePrisoner>().enabled)
		{
			parkspot.SetActive(true);
		}
	}
}
