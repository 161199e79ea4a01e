/// <summary>
/// Leaves the profile or the gym for the main menu, as GymHome does.
/// </summary>
public class BoxerBack : GymHome
{
}
