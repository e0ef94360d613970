/*
 * Tests of police patrols, detection, stealth kills and damage. Each test builds its objects with
 * Scene's helpers, calls Load for one engine step, then sends trigger or collision messages by
 * SendMessage and advances Engine.Step by seconds. The checks read component enabled flags,
 * NavMeshAgent destinations, Animator states and the static GlobalGameHandler fields. Those
 * statics persist between tests, so each expectation depends on Scene resetting them and on xUnit
 * running the tests one at a time.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class PoliceTests : Scene
{
	[Fact]
	public void PatrolTurnsBackAtEachEndOfItsLeg () {
		// Scene.Guard patrols from the origin to (0,0,10). The agent is fetched before Load so the
		// later checks read its live state after each step.
		NavMeshAgent agent = Guard(default).GetComponent<NavMeshAgent>();
		Load();
		Near(new Vector3(0, 0, 10), agent.destination);
		// Four seconds on, the guard has reached the far end: speed reads 3 and the destination
		// has flipped back to the start. Another four seconds brings it back to (0,0,10).
		Engine.Step(4);
		Assert.Equal(3, agent.speed);
		Near(default, agent.destination);
		Engine.Step(4);
		Near(new Vector3(0, 0, 10), agent.destination);
	}

	[Fact]
	public void SpotlightSetsEveryGuardAfterThePlayerAndFailsTheLevel () {
		Collider player = Player();
		RCCCarChange change = Rig(player.gameObject);
		PoliceAgent guard = Guard(new Vector3(0, 0, 20)), other = Guard(new Vector3(5, 0, 20));
		SpotLightDetection spot = Make<SpotLightDetection>("spotlight");
		Load();
		// The first entry is sent while the spotlight is disabled and must leave the guard's chase
		// off. Only the second entry, after re-enabling, counts.
		spot.enabled = false;
		spot.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.False(guard.GetComponent<FollowPlayer>().enabled);
		spot.enabled = true;
		spot.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal("Idle", player.GetComponent<Animator>().state);
		// Both guards are expected to switch, including the one at x = 5 that nothing touched. For
		// each, only FollowPlayer stays on; patrol, ChangeDesti, turret and the eye child are all
		// off.
		foreach (PoliceAgent g in new[] { guard, other }) {
			Assert.True(g.GetComponent<FollowPlayer>().enabled);
			Assert.False(g.enabled);
			Assert.False(g.GetComponent<ChangeDesti>().enabled);
			Assert.False(g.GetComponent<RotateTurret>().enabled);
			Assert.False(g.transform.GetChild(0).gameObject.activeSelf);
		}
		Engine.Step(1);
		Assert.False(change.robotControls.activeSelf);
		Near(player.transform.position, guard.GetComponent<NavMeshAgent>().destination);
		// The level is not over at 3 s after detection and is over at 4 s, so the failure lands in
		// that one-second window.
		Engine.Step(2);
		Assert.False(GlobalGameHandler.LevelOverFlag);
		Engine.Step(1);
		Assert.True(GlobalGameHandler.LevelOverFlag);
	}

	[Fact]
	public void GuardThatSeesThePlayerGivesChase () {
		Collider player = Player(new Vector3(0, 0, -5));
		PoliceAgent guard = Guard(default);
		GameObject eye = guard.transform.GetChild(0).gameObject;
		eye.AddComponent<VisionDetection>();
		Load();
		// A default-tagged rock entering the eye must leave the patrol running. Only the player's
		// "user"-tagged collider starts the chase.
		eye.SendMessage("OnTriggerEnter", Make<BoxCollider>("rock"));
		Assert.True(guard.enabled);
		eye.SendMessage("OnTriggerEnter", player);
		Assert.False(guard.enabled);
		Assert.True(guard.GetComponent<FollowPlayer>().enabled);
		Assert.True(guard.GetComponent<RotateTurret>().enabled);
		Engine.Step(1);
		Near(player.transform.position, guard.GetComponent<NavMeshAgent>().destination);
	}

	[Fact]
	public void StealthKillPutsDownTheGuardItTouches () {
		Collider player = Player();
		RCCCarChange rig = Rig(player.gameObject);
		GameObject stab = rig.GetComponent<GamPlayController>().stab;
		stab.SetActive(false);
		PoliceAgent guard = Guard(new Vector3(0, 0, 5));
		StabKill zone = guard.transform.GetChild(0).gameObject.AddComponent<StabKill>();
		zone.gameObject.AddComponent<BoxCollider>();
		zone.spawnPos = new GameObject("spawn").transform;
		zone.spawnPos.position = new Vector3(0, 0, -30);
		StealthKill kill = Make<StealthKill>("stealth");
		kill.StabCol = Make<BoxCollider>("stab collider").gameObject;
		Collider blade = kill.StabCol.GetComponent<BoxCollider>();
		blade.enabled = false;
		Load();

		// Entering the zone shows the stab button and leaving hides it. The player re-enters
		// before Kill so the kill happens inside the zone.
		zone.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(stab.activeSelf);
		zone.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(stab.activeSelf);
		zone.gameObject.SendMessage("OnTriggerEnter", player);
		kill.Kill();
		Assert.True(blade.enabled);
		Assert.True(rig.GetComponent<EVP.VehicleCameraController>().smoothFollowSettings.followVelocity);
		Assert.Equal("stab", player.GetComponent<Animator>().state);

		// The blade's own collider entering the zone is what downs the guard. The guard has no
		// parent, so its localPosition equals the spawn point's world position.
		zone.gameObject.SendMessage("OnTriggerEnter", blade);
		Assert.False(guard.enabled);
		Assert.False(guard.GetComponent<NavMeshAgent>().enabled);
		Near(zone.spawnPos.position, guard.transform.localPosition);
		Assert.False(zone.GetComponent<BoxCollider>().enabled);
		Assert.False(stab.activeSelf);
		// After 2 s the blade, the camera's followVelocity and the static stabbing flag are all
		// cleared again.
		Engine.Step(2);
		Assert.False(blade.enabled);
		Assert.False(rig.GetComponent<EVP.VehicleCameraController>().smoothFollowSettings.followVelocity);
		Assert.False(StealthKill.stabbing);
	}

	[Fact]
	public void LevelTrapFailsTheLevelOnAnyEntry () {
		StopFailed trap = Make<StopFailed>("trap");
		Load();
		// Even an untagged collider is enough to set LevelOverFlag.
		trap.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("anything"));
		Assert.True(GlobalGameHandler.LevelOverFlag);
	}

	[Fact]
	public void EachPoliceTouchTakesTenAndAtZeroThePlayerIsBusted () {
		Collider player = Player();
		RCCCarChange rig = Rig(player.gameObject);
		PoliceAgent guard = Guard(new Vector3(0, 0, 5));
		playerDetection hands = guard.transform.GetChild(0).gameObject.AddComponent<playerDetection>();
		hands.tag = "Police";
		hands.bustedText = new GameObject("busted");
		hands.bustedText.SetActive(false);
		hands.playerHealthBar = new GameObject("health bar");
		hands.rccCarChange = rig;
		Load();

		// A car counts only while the player drives it.
		hands.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("car", "Player"));
		// With the player not in the car, the car entry costs nothing and damage stays at 30. Two
		// player touches then take 30 to 20 to 10.
		Assert.Equal(30, GlobalGameHandler.damage_player);
		hands.gameObject.SendMessage("OnTriggerEnter", player);
		hands.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal(10, GlobalGameHandler.damage_player);
		Assert.False(hands.bustedText.activeSelf);
		Assert.False(guard.GetComponent<Rigidbody>().isKinematic);
		// This third touch takes damage from 10 to 0 and shows the busted screen. Before it, the
		// guard's rigidbody was still dynamic.
		hands.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(hands.bustedText.activeSelf);
		Assert.False(hands.playerHealthBar.activeSelf);
		Assert.False(rig.robotControls.activeSelf);
		Assert.False(rig.carUseButton.activeSelf);
		// A second later the robot controls are still hidden.
		Engine.Step(1);
		Assert.False(rig.robotControls.activeSelf);
	}

	[Fact]
	public void PoliceTouchHurtsAnEnemyByFifty () {
		GameObject hands = Guard(default).transform.GetChild(0).gameObject;
		// The tag is set before playerDetection is added, as the script reads it on the hands
		// object.
		hands.tag = "Police";
		hands.AddComponent<playerDetection>();
		Collider enemy = Make<BoxCollider>("gangster", "Enemy");
		enemy.gameObject.AddComponent<EnemyHealthController>();
		enemy.gameObject.AddComponent<Animator>();
		Load();
		hands.SendMessage("OnTriggerEnter", enemy);
		// One touch leaves the enemy at 50 health and plays the big_hit_to_head state.
		Assert.Equal(50, enemy.GetComponent<EnemyHealthController>().healthValue);
		Assert.Equal("big_hit_to_head", enemy.GetComponent<Animator>().state);
	}

	[Fact]
	public void TrafficHitsCostMoreAfterLevelThreeAndStreetLightsComeLoose () {
		GameObject bike = Make<bikeDetect>("bike").gameObject;
		Collider light = Make<BoxCollider>("light", "StreetLight");
		light.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		Load();
		// From the 30 a level starts with, a truck hit at level 3 leaves 28, a cost of 2. At level
		// 4 the next hit takes 28 to 24, a cost of 4.
		Collision traffic = new Collision(Make<BoxCollider>("truck", "TrafficVehicals"));
		GlobalGameHandler.LevelNo = 3;
		bike.SendMessage("OnCollisionEnter", traffic);
		Assert.Equal(28, GlobalGameHandler.damage_player);
		GlobalGameHandler.LevelNo = 4;
		bike.SendMessage("OnCollisionEnter", traffic);
		Assert.Equal(24, GlobalGameHandler.damage_player);
		// Hitting a StreetLight turns its kinematic rigidbody dynamic, so it can fall.
		bike.SendMessage("OnCollisionEnter", new Collision(light));
		Assert.False(light.GetComponent<Rigidbody>().isKinematic);
	}
}
