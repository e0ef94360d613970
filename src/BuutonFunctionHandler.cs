/*
 * Switches control between the on-foot player and the car held in the static CarObject, through UI
 * button handlers that set static flags here and on RCCCarChange. Awake clears CarObject and finds
 * "Car_select", and Start then hides that button. CarSelectButton and PlayerSelect both
 * dereference CarObject, so it must be set before either runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Xml.Serialization;

public class BuutonFunctionHandler : MonoBehaviour {

	public GameObject player;
    public static GameObject CarObject;
    public static GameObject carButton;
    public GameObject accelometerButton;
    public GameObject steeringButton;
    public static bool accelometer;
    public static bool steering;
    public GameObject scriptReferenceVariable;
	public GameObject female;
	/// <summary>
	/// True while the player is on foot. Awake resets it because static fields keep their values
	/// across scene loads.
	/// </summary>
	public static bool playerLeaveCar = true;
    public RCCCarChange rccCarChange;
    public RCCCarControllerV2 rccCarControllerV2;
    
    
    // Use this for initialization
    void Awake () {
        Debug.Log(gameObject.name);
        
         playerLeaveCar = true;
         CarObject = null;
         carButton = GameObject.Find("Car_select");

    }

    void Start()
    {
        carButton.SetActive(false);
    }

    public void CarSelectButton()
    {
        playerLeaveCar = false;
        RCCCarChange.carSelectButton = true;
        RCCCarChange.selectScreen = true;
        RCCCarChange.hulkSelected = false;
        rccCarChange.carSittingButton.SetActive(true);
        // Aims the camera object named "RCCMainCamera" at the car before control is handed to it.
        GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>().playerCar = CarObject.transform;
        CarObject.GetComponent<RCCCarControllerV2>().canControl =true;
        CarObject.GetComponent<RCCCarControllerV2>().KillOrStartEngine();
    }

    public void PlayerSelect()
    {
        player.SetActive(true);
        // The female character is released only when CarScript.inCar and Helipad.nearHeli are both
        // true. She is moved 5 units along z, unparented, and her collider and EnterHeli are
        // turned back on.
        if(CarScript.inCar && Helipad.nearHeli){
            female.SetActive(true);
            female.transform.position = new Vector3(female.transform.position.x,female.transform.position.y, female.transform.position.z + 5f);
            female.GetComponent<BoxCollider>().enabled = true;
            female.GetComponent<EnterHeli>().enabled = true;
            female.transform.SetParent(null);

        }
        RCCCarChange.carSelectButton = false;
        playerLeaveCar = true;
        RCCCarChange.selectScreen = false;
        RCCCarChange.hulkSelected = true;
        CarObject.GetComponent<RCCCarControllerV2>().canControl = false;
        CarObject.GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
        CarObject.GetComponent<RCCCarControllerV2>().engineRunning = false;
        rccCarChange.carSittingButton.SetActive(false);
    }

    /// <summary>
    /// UseAccelometer and UseSteering each only set their own flag to true. Neither clears the
    /// other, and both then call CarControlGui.
    /// </summary>
    public void UseAccelometer()
    {
        accelometer = true;
        rccCarControllerV2.CarControlGui();
    }

    public void UseSteering()
    {
        steering = true;
        rccCarControllerV2.CarControlGui();
    }

}
