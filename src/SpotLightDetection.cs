/*
 * Acts as a spotlight trigger that ends the level when the player is seen. On level 4, Start
 * shortens one spotlight's rotation tween to two seconds. When a "user" collider enters, it sets
 * the shared detected flag and puts the player into Idle. It then moves every Enemy from patrol to
 * FollowPlayer and sets GlobalGameHandler.LevelOverFlag four seconds later.
 */
using UnityEngine;
using System.Collections;
public class SpotLightDetection : MonoBehaviour {
	/// <summary>
	/// Static, so every spotlight shares one flag and other scripts can read it.
	/// </summary>
	public static bool detected = false;
	GameObject[] enemies;
	// Use this for initialization
	void Start () 
	{ 
		// Static values persist across scene loads, so each new scene starts from false here.
		detected = false;
		if (GlobalGameHandler.LevelNo == 4) 
			{ 
				GameObject.Find ("spotlight3").GetComponentInChildren<TweenRotation>().duration = 2.0f;
			}
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other )
	{

		// Trigger messages also reach disabled scripts, so a disabled spotlight must not react.
		if (this.GetComponent<SpotLightDetection>().enabled) 
			{

				if (other.tag == "user") 
					{
						detected = true;
						GameObject.Find ("Main Player").GetComponent<Animator>().Play("Idle");
						enemies = GameObject.FindGameObjectsWithTag ("Enemy");
						foreach (GameObject enemy in enemies) 
							{
								Debug.Log (enemy);
								enemy.GetComponent<ChangeDesti> ().enabled = false;
								enemy.GetComponent<PoliceAgent> ().enabled = false;
								// Hides each enemy's first child while it gives chase.
								enemy.transform.GetChild (0).gameObject.SetActive (false);
								enemy.GetComponent<RotateTurret> ().enabled = false;
								enemy.GetComponent<FollowPlayer>().enabled = true;
							}
						
						StartCoroutine (detectWait ());

					
				}


			}
		
	}
	IEnumerator detectWait()
	{
		// Delays the level-over flag so the chase plays for four seconds first.
		yield return new WaitForSeconds (4.0f);
		GlobalGameHandler.LevelOverFlag = true;
	
	}
}
