using System;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from an empty level that holds a GlobalGameHandler, builds the
/// few objects it needs as a scene would hold them, and loads it with Load.
/// </summary>
public abstract class Scene : IDisposable
{
	protected Scene () {
		Engine.Reset();
		// Statics outlive a level; these are the ones a level without their owner would find stale.
		GlobalGameHandler.LevelNo = 0;
		BuutonFunctionHandler.CarObject = null;
		SnatchAndRun.Snatched = false;
		SpotLightDetection.detected = StealthKill.stabbing = false;
		new GameObject("GameHandler").AddComponent<GlobalGameHandler>();
	}

	public void Dispose () { Engine.Reset(); }

	protected static void Load () { Engine.Step(1); }

	protected static T Make<T> (string name, string tag = "Untagged", Vector3 at = default) where T : Component, new() {
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = at;
		return g.AddComponent<T>();
	}

	protected static Collider Player (Vector3 at = default) {
		Collider player = Make<CharacterController>("Main Player", "user", at);
		player.gameObject.AddComponent<Animator>();
		return player;
	}

	/// <summary>A police guard on patrol from at to 10 further along z, and an eye as its child.</summary>
	protected static PoliceAgent Guard (Vector3 at) {
		NavMeshAgent agent = Make<NavMeshAgent>("police", "Enemy", at);
		GameObject g = agent.gameObject;
		g.AddComponent<Animator>();
		g.AddComponent<Rigidbody>();
		g.AddComponent<ChangeDesti>();
		g.AddComponent<FollowPlayer>().enabled = false;
		g.AddComponent<RotateTurret>().enabled = false;
		PoliceAgent patrol = g.AddComponent<PoliceAgent>();
		patrol.initialPoint = new GameObject("start").transform;
		patrol.initialPoint.position = at;
		patrol.destination = new GameObject("end").transform;
		patrol.destination.position = at + new Vector3(0, 0, 10);
		new GameObject("eye").transform.parent = g.transform;
		return patrol;
	}

	/// <summary>The RCCMainCamera rig with RCCCarChange and its controls.</summary>
	protected static RCCCarChange Rig (GameObject player) {
		RCCCarChange change = Make<RCCCarChange>("RCCMainCamera");
		GameObject g = change.gameObject;
		g.AddComponent<RCCCarCamera>();
		g.AddComponent<Camera>();
		g.AddComponent<RCCCamManager>();
		g.AddComponent<EVP.VehicleCameraController>();
		g.AddComponent<GamPlayController>().stab = new GameObject("stab");
		change.player = player;
		change.carSittingButton = new GameObject("carSittingButton");
		change.carUseButton = new GameObject("carUseButton");
		change.robotControls = new GameObject("robotControls");
		change.carControls = new[] { new GameObject("carControls") };
		return change;
	}

	protected static void Near (Vector3 expected, Vector3 actual) {
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual);
	}

	protected static void Near (Quaternion expected, Quaternion actual) {
		float[] e = { expected.x, expected.y, expected.z, expected.w }, a = { actual.x, actual.y, actual.z, actual.w };
		for (int i = 0; i < 4; i++)
			Assert.True(Math.Abs(e[i] - a[i]) < 1e-4f, string.Join(", ", e) + " != " + string.Join(", ", a));
	}
}
