// Plays the engine's part for one small level: builds in code what the scene would hold, steps the
// engine stand-in and delivers the player's touches and what physics would send. Every change that
// it prints is made by src/.
using System;
using UnityEngine;
using UnityEngine.AI;

// Show prints GlobalGameHandler's static level flags, so its object is made first.
new GameObject("GameHandler").AddComponent<GlobalGameHandler>();

GameObject player = new GameObject("Main Player") { tag = "user" };
Collider playerCollider = player.AddComponent<CharacterController>();
// Show reports BuutonFunctionHandler.carButton under this name.
new GameObject("Car_select");

GameObject car = new GameObject("car") { tag = "Player" };
car.AddComponent<BoxCollider>();
RCCCarControllerV2 controller = car.AddComponent<RCCCarControllerV2>();
car.AddComponent<CarScript>();

GameObject rig = new GameObject("RCCMainCamera");
rig.AddComponent<RCCCarCamera>();
rig.AddComponent<Camera>();
rig.AddComponent<RCCCamManager>();
rig.AddComponent<EVP.VehicleCameraController>();
rig.AddComponent<GamPlayController>().stab = new GameObject("stab");
RCCCarChange carChange = rig.AddComponent<RCCCarChange>();
carChange.player = player;
carChange.carSittingButton = new GameObject("carSittingButton");
carChange.carUseButton = new GameObject("carUseButton");
carChange.robotControls = new GameObject("robotControls");
carChange.carControls = new[] { new GameObject("carControls") };

BuutonFunctionHandler buttons = new GameObject("Buttons").AddComponent<BuutonFunctionHandler>();
buttons.player = player;
buttons.rccCarChange = carChange;
buttons.rccCarControllerV2 = controller;

GameObject guard = new GameObject("police");
guard.AddComponent<NavMeshAgent>();
PoliceAgent patrol = guard.AddComponent<PoliceAgent>();
patrol.initialPoint = new GameObject("patrol start").transform;
patrol.destination = new GameObject("patrol end").transform;
patrol.destination.position = new Vector3(0, 0, 10);

void Show (string what) {
	Console.WriteLine("== {0}: {1}, Car_select {2}, engine {3}, car controls {4}, on-foot controls {5}, guard at {6}, level won {7}, over {8}",
		what, player.activeSelf ? "on foot" : "driving", BuutonFunctionHandler.carButton.activeSelf ? "shown" : "hidden",
		controller.engineRunning ? "on" : "off", carChange.carControls[0].activeSelf ? "on" : "off",
		carChange.robotControls.activeSelf ? "on" : "off", guard.transform.position,
		GlobalGameHandler.LevelSuccessFlag, GlobalGameHandler.LevelOverFlag);
}

// Steps in fixed half-second ticks and rounds up: Play(1.2) runs three ticks, 1.5 seconds in all.
void Play (float seconds) {
	for (float t = 0; t < seconds; t += 0.5f)
		Engine.Step(0.5f);
}

Play(2);
Show("level loaded");

// Stands in for physics reporting the player inside the car's trigger; CarTests checks that this
// shows the Car_select button.
car.SendMessage("OnTriggerStay", playerCollider);
Show("player beside the car");

buttons.CarSelectButton();
Play(1);
Show("Car_select pressed");

Play(3);
Show("driving");

// The leave button comes before the trigger exit, the same order CarTests uses.
buttons.PlayerSelect();
car.SendMessage("OnTriggerExit", playerCollider);
Play(1);
Show("leave pressed");

Play(3);
Show("on foot again");
