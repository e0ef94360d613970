using UnityEngine;

public class EnemyHealthController : MonoBehaviour {

	public float healthValue = 100;

	/// <summary>
	/// True at or below zero, since a hit can overshoot past it.
	/// </summary>
	public bool isHealthZero {
		get { return healthValue <= 0; }
	}
}
