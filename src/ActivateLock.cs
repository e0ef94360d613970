/*
 * Unlocks a door: doorOpen plays the unlock animation, and three seconds later the door tween
 * starts, the prisoner's rescue is enabled and the hidden parkspot may appear.
 */
using UnityEngine;
using System.Collections;

public class ActivateLock : MonoBehaviour {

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


		GameObject.Find("prisoner").GetComponent<RescuePrisoner>().enabled = true;

		if (GlobalGameHandler.LevelNo < 3){
			parkspot.SetActive(true);
		}
		else{
			// From level 3 on, the spot waits until both prisoners' rescue scripts are enabled.
			if (GameObject.Find("prisoner").GetComponent<RescuePrisoner>().enabled && GameObject.Find("prisoner1").GetComponent<RescuePrisoner>().enabled)
			{
				parkspot.SetActive(true);
			}
		}
	}
}
