using UnityEngine;

public class GamPlayController : MonoBehaviour {

	// The stab button, which StabKill shows and hides.
	public GameObject stab;
}
