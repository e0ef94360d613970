using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from an empty scene and builds the few objects it needs.
/// </summary>
public abstract class Scene : IDisposable
{
	protected Scene () { Engine.Reset(); GlobalGameHandler.LevelNo = 0; }
	public void Dispose () { Engine.Reset(); }

	protected static T Make<T> (string name, string tag = "Untagged", Vector3 at = default) where T : Component, new() {
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = at;
		return g.AddComponent<T>();
	}
}
