/*
 * Switches the scene between on-foot robot controls and car controls using static flags set
 * elsewhere. Awake collects every RCCCarControllerV2 and stops its input and engine, then resets
 * the flags to robot mode. Each frame, Update hands over to the car while in the select screen,
 * disables everything once the level ends, or otherwise restores robot controls.
 */
using UnityEngine;

public class RCCCarChange : MonoBehaviour {

	private GameObject[] objects;
	private GameObject activeObject;
	private int activeObjectIdx;
	private Camera mainCamera;

	public GameObject carSittingButton;
	public GameObject carUseButton;
	public static bool carSelectButton = false;
	public static bool selectScreen = false;
	public static bool hulkSelected = true; // Initialize to true
	public GameObject player;
	public GameObject[] carControls;
	public GameObject robotControls;

	public Vector3 cameraOffset = new Vector3(10f, -70f, 0f);

	void Awake() {

		RCCCarControllerV2[] activeObjs = FindObjectsOfType<RCCCarControllerV2> ();

		objects = new GameObject[activeObjs.Length];

		for (int i = 0; i < activeObjs.Length; i++) {
			objects [i] = activeObjs [i].gameObject;
		}

		foreach (GameObject o in objects) {
			o.GetComponent<RCCCarControllerV2> ().canControl = false;
			o.GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
			o.GetComponent<RCCCarControllerV2> ().engineRunning = false;
		}

		mainCamera = FindObjectOfType<RCCCarCamera> ().GetComponent<Camera> ();

		// Static fields outlive scene reloads, so they are reset here.
		carSelectButton = false;
		selectScreen = false;
		hulkSelected = true;
	}

	private RCCCarCamera rccCarCamera;
	// Start is called before the first frame update
	void Start(){
		rccCarCamera = GetComponent<RCCCarCamera> ();
	}

	// Update is called once per frame
	void Update()
	{
		// This runs before hulkSelected is cleared below, so car controls switch on one frame
		// after selectScreen first turns true.
		if (!hulkSelected && selectScreen && carSelectButton) {
			CarContorlEnabled ();
		}

		if (selectScreen) {
			hulkSelected = false;
			if (carSelectButton && !BuutonFunctionHandler.playerLeaveCar) {
				// While seated, the player is placed 7 units along x from the car every frame.
				player.transform.position = BuutonFunctionHandler.CarObject.transform.position + new Vector3 (7f, 0, 0);
				Debug.Log ("in carrr");
			}
		} else {
			// Returning here skips ChangeControls, which would otherwise reactivate the robot
			// controls.
			if (GlobalGameHandler.LevelSuccessFlag || GlobalGameHandler.LevelOverFlag || GlobalGameHandler.LevelTimesUpFlag || GlobalGameHandler.damage_player <= 0.0f) {
				DisableAllControls ();
				return;
			}
			ChangeControls ();
		}
	}

	/// <summary>
	/// Called every frame outside the select screen; it hides car controls, shows the player and
	/// clears the camera target and car object.
	/// </summary>
	public void ChangeControls(){
		
		if (!player) {
			carUseButton.SetActive (false);
		}

		if (SpotLightDetection.detected)
			robotControls.SetActive (false);
		else {
			robotControls.SetActive (true);
		}

		foreach (GameObject g in carControls) {
			g.SetActive (false);
		}

		player.SetActive (true);
		rccCarCamera.playerCar = null;
		BuutonFunctionHandler.CarObject = null;
	}

	public void DisableAllControls(){
		Debug.Log (robotControls.tag);
		robotControls.gameObject.SetActive (false);

		foreach (GameObject g in carControls) {
			g.SetActive (false);
		}

		carSittingButton.SetActive (false);
		carUseButton.SetActive (false);
	}

	public void CarContorlEnabled(){
		player.SetActive (false);
		GetComponent<RCCCamManager> ().enabled = true;
		robotControls.SetActive (false);
		foreach (GameObject g in carControls) {
			g.SetActive (true);
		}
	} 
}
