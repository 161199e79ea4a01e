using Jalrinor.FSM;

/// <summary>
/// Base of the fight's states, which GameManager activates on their game events.
/// </summary>
public abstract class BoxingFSMState : AbsFSMState
{
}
