/// <summary>
/// Whether a kept run was won (gold) or not.
/// </summary>
public enum WinState
{
	Lose,
	Win
}
