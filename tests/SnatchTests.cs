/*
 * Tests of purse-snatching thugs and the walkers around them. Thug builds a named NavMeshAgent
 * enemy with health, an Animator, a turret left disabled and the script under test. Female adds a
 * "bag" child and a "finaldest" object at (0,0,-50); the fleeing thugs' destinations match that
 * point. The static Snatched flags persist between tests, so one test seeds SnatchAndRun2.Snatched
 * itself.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class SnatchTests : Scene
{
	static T Thug<T> (string name, Vector3 at) where T : MonoBehaviour, new() {
		GameObject thug = Make<NavMeshAgent>(name, at: at).gameObject;
		thug.AddComponent<EnemyHealthController>();
		thug.AddComponent<Animator>();
		thug.AddComponent<RotateTurret>().enabled = false;
		return thug.AddComponent<T>();
	}

	static GameObject Female (Vector3 at) {
		GameObject female = Make<Animator>("female", at: at).gameObject;
		new GameObject("bag").transform.parent = female.transform;
		new GameObject("finaldest").transform.position = new Vector3(0, 0, -50);
		return female;
	}

	[Fact]
	public void ThugReachesTheFemaleSnatchesThePurseAndTheWalkersStop () {
		Collider player = Player(new Vector3(50, 0, 0));
		GameObject female = Female(new Vector3(0, 0, 20));
		female.AddComponent<Move2>();
		Move walker = Make<Animator>("walker").gameObject.AddComponent<Move>();
		walker.camera1 = new GameObject("camera1");
		SnatchAndRun thug = Thug<SnatchAndRun>("thug", default);
		thug.player = player.gameObject;
		thug.purse = new GameObject("purse");
		thug.enemyShoulder = new GameObject("shoulder");
		Load();
		Assert.Equal("Walk", female.GetComponent<Animator>().state);
		Assert.Equal("Walk", walker.GetComponent<Animator>().state);
		// The single Load step already moves the walker 0.005 back along z, showing it is walking.
		Near(new Vector3(0, 0, -0.005f), walker.transform.position);

		// The thug at the origin reaches the female 20 away within 5 s. It then parents the purse
		// to its shoulder at local (0, 0.162, 0).
		Engine.Step(5);
		Assert.True(SnatchAndRun.Snatched);
		Assert.Equal("snatch", thug.GetComponent<Animator>().state);
		Assert.Same(thug.enemyShoulder.transform, thug.purse.transform.parent);
		Near(new Vector3(0, 0.162f, 0), thug.purse.transform.localPosition);
		// Half a second after the snatch, the female calls for help facing +x, the walker idles,
		// and the thug heads for finaldest.
		Engine.Step(0.5f);
		Assert.Equal("Help", female.GetComponent<Animator>().state);
		Assert.Equal("Idle", walker.GetComponent<Animator>().state);
		Assert.True((female.transform.rotation * Vector3.forward).x > 0.9f);
		Near(new Vector3(0, 0, -50), thug.GetComponent<NavMeshAgent>().destination);

		// Within 6 of the player the thug turns on him, and flees again once he is further.
		player.transform.position = thug.transform.position + new Vector3(3, 0, 0);
		// The player is placed 3 away, inside the 6 range. Moving him back to x = 50 restores
		// finaldest and switches the turret off.
		Engine.Step(0.25f);
		Assert.Same(player.transform, thug.GetchangeTarget());
		Assert.True(thug.GetComponent<RotateTurret>().enabled);
		player.transform.position = new Vector3(50, 0, 0);
		Engine.Step(0.25f);
		Assert.Equal("finaldest", thug.GetchangeTarget().name);
		Assert.False(thug.GetComponent<RotateTurret>().enabled);
	}

	[Fact]
	public void SecondThugTakesItsMainThugsTargetThreeSecondsAfterItsSnatch () {
		Collider player = Player(new Vector3(20, 0, 0));
		Female(new Vector3(0, 0, 4));
		SnatchAndRun main = Thug<SnatchAndRun>("gangster", default);
		SnatchAndRun2 second = Thug<SnatchAndRun2>("gangster2", new Vector3(0, 0, 1));
		main.player = second.player = player.gameObject;
		main.purse = new GameObject("purse");
		main.enemyShoulder = new GameObject("shoulder");
		second.Maingangster = main.gameObject;
		// Both agents are given zero speed so that positions change only through the test's own
		// moves.
		main.GetComponent<NavMeshAgent>().speed = second.GetComponent<NavMeshAgent>().speed = 0;
		// As a snatch in the last run left it.
		SnatchAndRun2.Snatched = true;
		Load();
		Engine.Step(0.5f);
		Assert.True(SnatchAndRun2.Snatched);
		Engine.Step(0.5f);
		Near(new Vector3(0, 0, -50), second.GetComponent<NavMeshAgent>().destination);

		// The player is placed 3 from the main thug and the second thug far off. After 3.5 s of
		// steps since Load the second thug still flees. By 4.5 s it targets the player, and its
		// turret is still off.
		player.transform.position = new Vector3(3, 0, 0);
		second.transform.position = new Vector3(0, 0, -20);
		Engine.Step(2);
		Engine.Step(0.5f);
		Near(new Vector3(0, 0, -50), second.GetComponent<NavMeshAgent>().destination);
		Engine.Step(0.5f);
		Engine.Step(0.5f);
		Near(player.transform.position, second.GetComponent<NavMeshAgent>().destination);
		Assert.False(second.GetComponent<RotateTurret>().enabled);
	}
}
