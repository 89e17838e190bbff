/// <summary>
/// The level's state that commands act on.
/// </summary>
public class LevelPropertyManager
{
	private static LevelPropertyManager instance;

	public static LevelPropertyManager Instance
	{
		get
		{
			if (instance == null)
				instance = new LevelPropertyManager();
			return instance;
		}
	}

	public void FinishGame()
	{
		GameManager.Instance.LevelFinished();
	}
}
