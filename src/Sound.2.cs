public enum Sound
{
	Default,
	Button,
	Proximity,
	/// <summary>
	/// Star1 to Star4 are consecutive (3 to 6), so Star1 + 2 equals Star3.
	/// </summary>
	Star1,
	Star2,
	Star3,
	Star4,
	Fail,
	Highscore,
	Unlock,
	EngineStart,
	EngineStop,
	Bong,
	Lowscore,
	MineExplode
}
