using UnityEngine;

/// <summary>
/// A guard's change of patrol destination; SpotLightDetection only switches it off.
/// </summary>
public class ChangeDesti : MonoBehaviour {
}
