using UnityEngine;

/// <summary>
/// A guard's marker on the map.
/// </summary>
public class MapMarker : MonoBehaviour {
}
