public class GymInit : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}

	public static void SandbagGuide()
	{
	}

	public static void ReflexBagGuide()
	{
	}

	public static void DeepSquatGuide()
	{
	}

	public static void HideGuide()
	{
	}
}
