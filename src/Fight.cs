/// <summary>
/// A gangster's chase once Area1 or Area2 wakes it; RotateTurret does the turning and kicking.
/// </summary>
public class Fight : FollowPlayer {
}
