/*
 * Walks this character toward negative z by 0.005 units per frame, playing "Walk", until
 * SnatchAndRun.Snatched is set. After that it idles, but only while camera1 is active.
 */
using UnityEngine;
public class Move : MonoBehaviour {
    public GameObject camera1;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if (SnatchAndRun.Snatched == false){
            transform.position = new Vector3(transform.position.x, transform.position.y , transform.position.z - 0.005f);
            GetComponent<Animator>().Play("Walk");
        }
        if (SnatchAndRun.Snatched == true && camera1.activeSelf)
        {
            GetComponent<Animator>().Play("Idle");
        }
    }
}
