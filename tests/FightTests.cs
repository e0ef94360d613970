using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class FightTests : Scene
{
	static BreakDoor Door (string tag, GameObject civillian) {
		BreakDoor door = Make<BoxCollider>("door", tag).gameObject.AddComponent<BreakDoor>();
		// Kinematic until the kick frees it.
		door.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		door.pushForce = 2;
		door.directionOfForce = new Vector3(0, 0, 1);
		door.arrow = new GameObject("arrow");
		door.civillian = civillian;
		return door;
	}

	static GameObject Civilian () {
		CivilianRunToDestination run = Make<NavMeshAgent>("civilian").gameObject.AddComponent<CivilianRunToDestination>();
		run.gameObject.AddComponent<Animator>();
		run.destination = new GameObject("exit").transform;
		run.destination.position = new Vector3(0, 0, 20);
		run.enabled = false;
		return run.gameObject;
	}

	static GameObject[] Gang () {
		GameObject[] gang = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			gang[i] = Make<NavMeshAgent>("gangster" + i).gameObject;
			gang[i].GetComponent<NavMeshAgent>().enabled = false;
			gang[i].AddComponent<Animator>();
			gang[i].AddComponent<Fight>().enabled = false;
			gang[i].AddComponent<RotateTurret>().enabled = false;
		}
		return gang;
	}

	static Collision Hit (string tag) { return new Collision(Make<BoxCollider>("hit", tag)); }

	[Fact]
	public void KickedDoorsFreeTheirCiviliansAndTheSecondWinsTheLevel () {
		GameObject civilian = Civilian();
		BreakDoor first = Door("Untagged", civilian);
		// The second door holds no civilian; it still counts.
		BreakDoor second = Door("Untagged", null);
		Load();

		first.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		// Kicked twice but counted once: the second kick on a broken door changes nothing.
		first.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		Assert.False(first.arrow.activeSelf);
		Assert.False(first.GetComponent<BoxCollider>().enabled);
		Assert.False(first.GetComponent<Rigidbody>().isKinematic);
		// pushForce 2 along (0, 0, 1) as an impulse; the stub adds it straight to velocity.
		Near(new Vector3(0, 0, 2), first.GetComponent<Rigidbody>().velocity);
		Assert.Equal(1, GlobalGameHandler.breakCount);
		Assert.Equal("Run", civilian.GetComponent<Animator>().state);
		Engine.Step(1);
		// The default agent speed of 3.5 for one second, heading for the exit at (0, 0, 20).
		Near(new Vector3(0, 0, 3.5f), civilian.transform.position);

		second.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		// The level is won between 7 and 8 seconds after the second break, and breakCount goes
		// back to 0.
		Engine.Step(7);
		Assert.False(GlobalGameHandler.LevelSuccessFlag);
		Engine.Step(1);
		Assert.True(GlobalGameHandler.LevelSuccessFlag);
		Assert.Equal(0, GlobalGameHandler.breakCount);
	}

	[Fact]
	public void MainDoorBreaksWithoutCounting () {
		BreakDoor door = Door("Main Door", Civilian());
		Load();
		// A hit without the PlayerKick tag does not break it.
		door.gameObject.SendMessage("OnCollisionEnter", Hit("Untagged"));
		Assert.True(door.GetComponent<BoxCollider>().enabled);
		door.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		Assert.False(door.GetComponent<BoxCollider>().enabled);
		Assert.Equal(0, GlobalGameHandler.breakCount);
		Assert.False(door.civillian.GetComponent<CivilianRunToDestination>().enabled);
	}

	[Fact]
	public void GangAreasWakeTheirGangstersWithin17 () {
		Transform player = Player(new Vector3(20, 0, 0)).transform;
		Area1 area1 = Make<Area1>("area1");
		Area2 area2 = Make<Area2>("area2", at: new Vector3(100, 0, 0));
		GameObject[] gang = Gang(), gang2 = Gang();
		area1.player = area2.player = player.gameObject;
		(area1.gangster4, area1.gangster5, area1.gangster6) = (gang[0], gang[1], gang[2]);
		(area2.gangster1, area2.gangster2, area2.gangster3) = (gang2[0], gang2[1], gang2[2]);
		Load();
		Assert.False(gang[0].GetComponent<Fight>().enabled);

		// 16 is within 17 of area1 at the origin; the start at 20 was not.
		player.position = new Vector3(16, 0, 0);
		Engine.Step(0.5f);
		foreach (GameObject g in gang) {
			Assert.True(g.GetComponent<NavMeshAgent>().enabled);
			Assert.True(g.GetComponent<Fight>().enabled);
			Assert.True(g.GetComponent<RotateTurret>().enabled);
		}
		// The chase heads for the player.
		Engine.Step(0.5f);
		// The chase destination follows the player on the next step.
		Near(player.position, gang[2].GetComponent<NavMeshAgent>().destination);

		// Once one gangster is gone, none of the others wake.
		Object.Destroy(gang2[1]);
		Engine.Step(0.5f);
		// 10 from area2 at (100, 0, 0), well within 17, yet the gang stays asleep.
		player.position = new Vector3(90, 0, 0);
		Engine.Step(0.5f);
		Assert.False(gang2[0].GetComponent<Fight>().enabled);
		Assert.False(gang2[2].GetComponent<NavMeshAgent>().enabled);
	}

	[Fact]
	public void EnemyTurnsToThePlayerAndKicksAtMostOnceASecond () {
		Transform player = Player(new Vector3(1.5f, 0, 0)).transform;
		RotateTurret enemy = Make<Animator>("enemy", "Enemy").gameObject.AddComponent<RotateTurret>();
		enemy.KickDistance = 2;
		enemy.kickcolenemy = Make<BoxCollider>("kick").gameObject;
		enemy.kickcolenemy.GetComponent<BoxCollider>().enabled = false;
		Load();
		// The player at 1.5 is inside KickDistance 2, so at load the enemy faces +x and kicks.
		Near(new Vector3(1, 0, 0), enemy.transform.rotation * Vector3.forward);
		Assert.Equal("Kick", enemy.GetComponent<Animator>().state);
		Assert.True(enemy.kickcolenemy.GetComponent<BoxCollider>().enabled);
		// The kick collider goes off after 1 second and is back on within another 0.25.
		Engine.Step(1);
		Assert.False(enemy.kickcolenemy.GetComponent<BoxCollider>().enabled);
		Engine.Step(0.25f);
		Assert.True(enemy.kickcolenemy.GetComponent<BoxCollider>().enabled);

		// Beyond KickDistance it only turns.
		player.position = new Vector3(0, 0, -5);
		Engine.Step(1);
		Engine.Step(1);
		Assert.False(enemy.kickcolenemy.GetComponent<BoxCollider>().enabled);
		Assert.True((enemy.transform.rotation * Vector3.forward).z < -0.9f);

		// While the player drives it neither turns nor kicks.
		BuutonFunctionHandler.CarObject = new GameObject("car");
		player.position = new Vector3(1.5f, 0, 0);
		Engine.Step(1);
		Assert.False(enemy.kickcolenemy.GetComponent<BoxCollider>().enabled);
		Assert.True((enemy.transform.rotation * Vector3.forward).z < -0.9f);
	}

	[Fact]
	public void KicksTakeLessAfterLevelZeroAndLockForTwoSecondsAndAStabKills () {
		HitPoliceByPlayer police = Make<EnemyHealthController>("police").gameObject.AddComponent<HitPoliceByPlayer>();
		police.gameObject.AddComponent<Rigidbody>();
		police.gameObject.AddComponent<Animator>();
		EnemyHealthController health = police.GetComponent<EnemyHealthController>();
		Load();

		police.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		// Two kicks at once take only 35 in all at level 0, because the first locks out the
		// second.
		police.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		Assert.Equal(65, health.healthValue);
		Assert.Equal("big_hit_to_head", police.GetComponent<Animator>().state);
		Engine.Step(1);
		// Still inside the two-second lock, so this kick takes nothing.
		police.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		Assert.Equal(65, health.healthValue);
		Assert.True(police.GetComponent<Rigidbody>().isKinematic);
		Engine.Step(1);
		Assert.False(police.GetComponent<Rigidbody>().isKinematic);
		GlobalGameHandler.LevelNo = 1;
		police.gameObject.SendMessage("OnCollisionEnter", Hit("PlayerKick"));
		// At level 1 a kick takes 25: 65 to 40.
		Assert.Equal(40, health.healthValue);
		Assert.False(health.isHealthZero);

		// A stab takes 100 whatever the lock.
		police.gameObject.SendMessage("OnCollisionEnter", Hit("stab"));
		// 40 minus 100 leaves it below zero.
		Assert.True(health.isHealthZero);
	}

	[Fact]
	public void ProjectileFliesHurtsAnEnemyAndGoesOnAnyHitOrAfterFiveSeconds () {
		specialAttack shot = Make<specialAttack>("shot"), other = Make<specialAttack>("other"), stray = Make<specialAttack>("stray");
		shot.speed = other.speed = stray.speed = 1;
		Collider enemy = Make<BoxCollider>("enemy", "Enemy");
		enemy.gameObject.AddComponent<EnemyHealthController>();
		enemy.gameObject.AddComponent<Animator>();
		Load();
		Near(new Vector3(0, 0, 1), shot.transform.position);

		// A projectile hit takes 10 from the enemy.
		shot.gameObject.SendMessage("OnCollisionEnter", new Collision(enemy));
		other.gameObject.SendMessage("OnCollisionEnter", Hit("Untagged"));
		Engine.Step(0.5f);
		Assert.Equal(90, enemy.GetComponent<EnemyHealthController>().healthValue);
		Assert.False(shot);
		Assert.False(other);
		// 4.5 seconds in, the stray is still alive; at 5 it is gone.
		Engine.Step(4);
		Assert.True(stray);
		Engine.Step(0.5f);
		Assert.False(stray);
	}
}
