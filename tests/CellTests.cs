using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class CellTests : Scene
{
	static RescuePrisoner Prisoner (string name) {
		RescuePrisoner prisoner = Make<NavMeshAgent>(name).gameObject.AddComponent<RescuePrisoner>();
		prisoner.gameObject.AddComponent<Animator>();
		prisoner.target = new GameObject("target").transform;
		// Kept disabled until a cell frees it.
		prisoner.enabled = false;
		return prisoner;
	}

	static T Lock<T> (GameObject parkspot) where T : MonoBehaviour, new() {
		T cell = Make<Animator>("lock").gameObject.AddComponent<T>();
		GameObject door = Make<TweenRotation>("door").gameObject;
		door.GetComponent<TweenRotation>().enabled = false;
		// Set by field name so that one helper serves both lock types; each must have public
		// fields named door and parkspot.
		typeof(T).GetField("door").SetValue(cell, door);
		typeof(T).GetField("parkspot").SetValue(cell, parkspot);
		return cell;
	}

	[Fact]
	public void OpenedCellSwingsItsDoorAndFreesThePrisonerThreeSecondsLater () {
		GameObject parkspot = new GameObject("parkspot");
		ActivateLock cell = Lock<ActivateLock>(parkspot);
		RescuePrisoner prisoner = Prisoner("prisoner");
		// Made although unused here; the second lock is the one that frees prisoner1.
		Prisoner("prisoner1");
		Load();
		Assert.False(parkspot.activeSelf);

		cell.doorOpen();
		Assert.Equal("unlock1", cell.GetComponent<Animator>().state);
		// The door waits three seconds: still closed at 2 and swinging at 3.
		Engine.Step(2);
		Assert.False(cell.door.GetComponent<TweenRotation>().enabled);
		Engine.Step(1);
		Assert.True(cell.door.GetComponent<TweenRotation>().enabled);
		Assert.True(prisoner.enabled);
		// Below level 3 one open cell shows the parking spot.
		Assert.True(parkspot.activeSelf);
	}

	[Fact]
	public void FromLevelThreeTheParkingSpotWaitsForBothCells () {
		GlobalGameHandler.LevelNo = 3;
		GameObject parkspot = new GameObject("parkspot");
		ActivateLock first = Lock<ActivateLock>(parkspot);
		ActivateLock2 second = Lock<ActivateLock2>(parkspot);
		Prisoner("prisoner");
		RescuePrisoner other = Prisoner("prisoner1");
		Load();

		first.doorOpen();
		Engine.Step(3);
		Assert.False(parkspot.activeSelf);
		second.doorOpen();
		Engine.Step(3);
		Assert.True(other.enabled);
		Assert.True(parkspot.activeSelf);
	}

	[Fact]
	public void SecondLockAloneLeavesTheParkingSpotHiddenOnAnyLevel () {
		GameObject parkspot = new GameObject("parkspot");
		ActivateLock2 cell = Lock<ActivateLock2>(parkspot);
		Prisoner("prisoner");
		Prisoner("prisoner1");
		Load();
		cell.doorOpen();
		Engine.Step(3);
		Assert.True(cell.door.GetComponent<TweenRotation>().enabled);
		Assert.False(parkspot.activeSelf);
	}

	[Fact]
	public void DoorButtonsShowWhileThePlayerIsInside () {
		Collider player = Player();
		Collider rock = Make<BoxCollider>("rock");
		Unlockdoor door = Make<Unlockdoor>("door");
		Unlockdoor1 door1 = Make<Unlockdoor1>("door1");
		door.doorButton = new GameObject("button");
		door1.doorButton = new GameObject("button1");
		foreach (GameObject button in new[] { door.doorButton, door1.doorButton }) {
			button.SetActive(false);
			GameObject trigger = button == door.doorButton ? door.gameObject : door1.gameObject;
			// A collider other than the player leaves the button hidden.
			trigger.SendMessage("OnTriggerEnter", rock);
			Assert.False(button.activeSelf);
			trigger.SendMessage("OnTriggerEnter", player);
			Assert.True(button.activeSelf);
			trigger.SendMessage("OnTriggerExit", player);
			Assert.False(button.activeSelf);
		}
	}

	[Fact]
	public void RescuedPrisonerRunsAfterItsTargetAndIdlesNearIt () {
		RescuePrisoner prisoner = Prisoner("prisoner");
		prisoner.enabled = true;
		prisoner.target.position = new Vector3(10, 0, 0);
		Load();
		Assert.Equal("Run", prisoner.GetComponent<Animator>().state);
		Assert.Equal(8, prisoner.GetComponent<NavMeshAgent>().speed);
		Engine.Step(1);
		// Speed 8 for one second covers 8 of the 10. At 2 from the target it already idles.
		Near(new Vector3(8, 0, 0), prisoner.transform.position);
		Assert.Equal("idle", prisoner.GetComponent<Animator>().state);

		// Within 3 of the last destination it keeps its path; past that it runs again.
		prisoner.target.position = new Vector3(12, 0, 0);
		Engine.Step(0.25f);
		Near(new Vector3(10, 0, 0), prisoner.GetComponent<NavMeshAgent>().destination);
		// 14 is 4 past the old destination, more than 3, so it re-paths and runs.
		prisoner.target.position = new Vector3(14, 0, 0);
		Engine.Step(0.25f);
		Assert.Equal("Run", prisoner.GetComponent<Animator>().state);
		Near(new Vector3(14, 0, 0), prisoner.GetComponent<NavMeshAgent>().destination);
	}
}
