using UnityEngine;

/// <summary>
/// Any collider entering this trigger fails the level, with no tag check.
/// </summary>
public class StopFailed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter()
    {
        GlobalGameHandler.LevelOverFlag=true;
    }

}
