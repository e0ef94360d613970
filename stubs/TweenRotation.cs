// Stand-in for the UI tween package's rotation tween: switching it on is the swing; nothing turns here.
public class TweenRotation : UnityEngine.MonoBehaviour
{
	public float duration = 1f;
}
