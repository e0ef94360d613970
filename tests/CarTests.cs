using UnityEngine;
using Xunit;

public class CarTests : Scene
{
	readonly Collider player;
	readonly RCCCarChange change;
	readonly BuutonFunctionHandler buttons;
	readonly RCCCarControllerV2 car;
	readonly GameObject female;

	public CarTests () {
		player = Player();
		change = Rig(player.gameObject);
		new GameObject("Car_select");
		car = Make<BoxCollider>("car", "Player").gameObject.AddComponent<RCCCarControllerV2>();
		car.gameObject.AddComponent<CarScript>();
		female = Make<BoxCollider>("female").gameObject;
		// She rides in the car: inactive, parented to it, with collider and EnterHeli off until
		// leaving at the helipad turns them on.
		female.GetComponent<BoxCollider>().enabled = false;
		female.AddComponent<EnterHeli>().enabled = false;
		female.transform.parent = car.transform;
		female.SetActive(false);
		buttons = Make<BuutonFunctionHandler>("Buttons");
		buttons.player = player.gameObject;
		buttons.rccCarChange = change;
		buttons.rccCarControllerV2 = car;
		buttons.female = female;
		Load();
	}

	/// <summary>
	/// The same boarding as the first test: trigger, button, then one step for the change to apply.
	/// </summary>
	void TakeTheCar () {
		car.gameObject.SendMessage("OnTriggerStay", player);
		buttons.CarSelectButton();
		Engine.Step(1);
	}

	[Fact]
	public void PlayerTakesTheCarAndLeavesIt () {
		Assert.False(BuutonFunctionHandler.carButton.activeSelf);
		Assert.False(car.canControl);
		car.gameObject.SendMessage("OnTriggerStay", player);
		Assert.True(BuutonFunctionHandler.carButton.activeSelf);
		buttons.CarSelectButton();
		Engine.Step(1);
		Assert.False(player.gameObject.activeSelf);
		Assert.True(change.carControls[0].activeSelf);
		Assert.False(change.robotControls.activeSelf);
		Assert.True(car.canControl && car.engineRunning);
		Assert.True(change.carSittingButton.activeSelf);
		Assert.Same(car.transform, change.GetComponent<RCCCarCamera>().playerCar);
		// While driving, the hidden player is kept beside the car: with the car at (0, 0, 30) it
		// ends at (7, 0, 30).
		car.transform.position = new Vector3(0, 0, 30);
		Engine.Step(1);
		Near(new Vector3(7, 0, 30), player.transform.position);

		buttons.PlayerSelect();
		car.gameObject.SendMessage("OnTriggerExit", player);
		Engine.Step(1);
		Assert.True(player.gameObject.activeSelf);
		Assert.True(change.robotControls.activeSelf);
		Assert.False(change.carControls[0].activeSelf);
		Assert.False(change.carSittingButton.activeSelf);
		Assert.False(BuutonFunctionHandler.carButton.activeSelf);
		Assert.False(car.canControl || car.engineRunning);
		// FightTests treats a non-null CarObject as driving, so leaving must clear it.
		Assert.Null(BuutonFunctionHandler.CarObject);
		Assert.Null(change.GetComponent<RCCCarCamera>().playerCar);
		// Away from the helipad the female stays in the car.
		Assert.False(female.activeSelf);
	}

	[Fact]
	public void LeavingTheCarAtTheHelipadLetsTheFemaleBoardAndWinsTheLevel () {
		Helipad pad = Make<BoxCollider>("helipad").gameObject.AddComponent<Helipad>();
		Collider padTrigger = pad.GetComponent<BoxCollider>();
		TakeTheCar();
		pad.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<BoxCollider>());
		// The exit clears nearHeli, so the car has to enter the pad again before the player
		// leaves.
		pad.gameObject.SendMessage("OnTriggerExit", car.GetComponent<BoxCollider>());
		Assert.False(Helipad.nearHeli);
		pad.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<BoxCollider>());

		buttons.PlayerSelect();
		Assert.True(female.activeSelf);
		Assert.Null(female.transform.parent);
		Near(new Vector3(0, 0, 5), female.transform.position);
		Assert.True(female.GetComponent<BoxCollider>().enabled && female.GetComponent<EnterHeli>().enabled);
		// Her touching the pad trigger is what wins the level.
		female.SendMessage("OnTriggerEnter", padTrigger);
		Assert.False(female.activeSelf);
		Assert.True(GlobalGameHandler.LevelSuccessFlag);

		// At the level's end every control goes.
		Engine.Step(1);
		Assert.False(change.robotControls.activeSelf);
		Assert.False(change.carControls[0].activeSelf);
		Assert.False(change.carUseButton.activeSelf);
	}

	[Fact]
	public void SteeringChoiceReachesTheCarController () {
		buttons.UseAccelometer();
		Assert.True(car.useAccelometer);
		buttons.UseSteering();
		Assert.True(car.useSteering);
	}
}

public class WheelTests : Scene
{
	[Fact]
	public void WheelsSpinOnTheFirstChosenAxis () {
		TyerRotation x = Make<TyerRotation>("front"), z = Make<TyerRotation>("back");
		x.tyers = new[] { new GameObject("wheel").transform };
		z.tyers = new[] { new GameObject("wheel").transform };
		// Both x and y are set, yet only x turns. Half a second gives 5 degrees, so 10 degrees a
		// second.
		x.xRotation = x.yRotation = true;
		z.zRotation = true;
		Engine.Step(0.5f);
		Near(Quaternion.Euler(5, 0, 0), x.tyers[0].rotation);
		Near(Quaternion.Euler(0, 0, 5), z.tyers[0].rotation);
	}

	[Fact]
	public void EachEvenWheelTakesTheTurnOfTheOddOneAfterIt () {
		TyerRotate wheels = Make<TyerRotate>("wheels");
		wheels.t = new Transform[8];
		for (int i = 0; i < 8; i++) {
			wheels.t[i] = new GameObject("wheel" + i).transform;
			// Wheel i starts at 30·i about y. After a step, wheel 0 holds 30 about x, taken from
			// wheel 1's angle.
			wheels.t[i].rotation = Quaternion.Euler(0, 30 * i, 0);
		}
		Engine.Step(0.5f);
		for (int i = 0; i < 8; i += 2)
			Near(Quaternion.Euler(30 * (i + 1), 0, 0), wheels.t[i].rotation);
	}
}
