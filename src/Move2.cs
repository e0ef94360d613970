/*
 * Clears SnatchAndRun.Snatched on start, then walks 0.05 units per frame toward negative z. Once
 * Snatched is set, it faces "Main Player" and plays "Help".
 */
using UnityEngine;
public class Move2 : MonoBehaviour {

    // Use this for initialization
    void Start () {
        SnatchAndRun.Snatched = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (SnatchAndRun.Snatched == false){
            transform.position = new Vector3(transform.position.x, transform.position.y , transform.position.z - 0.05f);
            GetComponent<Animator>().Play("Walk");
        }
        else{
            transform.LookAt(GameObject.Find("Main Player").transform);
            GetComponent<Animator>().Play("Help");
        }
    }
}
