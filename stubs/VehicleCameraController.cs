// Stand-in for the vehicle physics package's camera controller: only the setting that src/ changes.
namespace EVP
{
	public class VehicleCameraController : UnityEngine.MonoBehaviour
	{
		public class SmoothFollowSettings
		{
			public bool followVelocity;
		}

		public SmoothFollowSettings smoothFollowSettings = new SmoothFollowSettings();
	}
}
