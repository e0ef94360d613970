/// <summary>
/// The behaviour modes an AI unit can be in, such as patrolling, attacking or flying up.
/// </summary>
public enum AIState
{
    Idle,
    Patrol,
    Attacking,
    TurnPosition,
    FlyUP,
}
