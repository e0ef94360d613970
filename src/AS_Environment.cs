using UnityEngine;

/// <summary>
/// The scene's environment that AS_SniperKit holds.
/// </summary>
public class AS_Environment : MonoBehaviour {
}
