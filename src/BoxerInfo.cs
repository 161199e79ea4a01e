using Jalrinor.Excel.Json;

/// <summary>
/// A boxer as it fights: its row, the name shown, its health and how often it has clinched.
/// </summary>
public class BoxerInfo
{
	public Boxer boxer;
	public string Name;
	public float Health;
	public float CurrentHealth;
	public int clinchCount;

	public BoxerInfo(Boxer boxer)
	{
		this.boxer = boxer;
		Name = boxer.Name;
		Health = boxer.Health;
		CurrentHealth = boxer.Health;
	}
}
