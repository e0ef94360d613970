// Stand-in for the realistic car controller package: only the members that src/ and the host side
// call. No car is simulated.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool canControl = true;
	public bool runEngineAtAwake = true;
	public bool engineRunning;
	public bool useAccelometer;
	public bool useSteering;

	/// <summary>Turns the engine on, or off when it runs.</summary>
	public void KillOrStartEngine () {
		engineRunning = !engineRunning;
	}

	/// <summary>Takes the steering that the player chose on the buttons.</summary>
	public void CarControlGui () {
		useAccelometer = BuutonFunctionHandler.accelometer;
		useSteering = BuutonFunctionHandler.steering;
	}
}

/// <summary>The camera that follows playerCar.</summary>
public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}

public class RCCCamManager : MonoBehaviour { }
