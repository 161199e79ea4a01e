/// <summary>
/// Base of the game's commands.
/// </summary>
public abstract class BoxingCommand : AbsCommand
{
	protected GameObjectPool goPool = GameObjectPool.GetInstance();
}
