/*
 * Plays levels through scripted runs and checks the log and the saved Scores.xml. Each test boots
 * with GameRun.Run on ToLevelMenu followed by level presses, waits and axis inputs. A folder from
 * GameRun.NewDataFolder keeps the saves, so a later run or File.ReadAllText can inspect them. The
 * last test calls LevelScore.CalculateStars directly.
 */
using System.IO;
using Xunit;

namespace Game.Tests
{
	public class LevelTests
	{
		// Boots, and picks the Classic mode, the van and Normal in the menu.
		const string ToLevelMenu = "wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress NormalButton\n";

		[Fact]
		public void LevelIsDrivenToTheFinishScoredSavedAndTheNextOneUnlocked()
		{
			string data = GameRun.NewDataFolder();
			// Level2 is pressed while still locked, so its load is refused before Level1 opens.
			// The pause and the resume both report 1.48 s, which shows the clock stands still
			// while paused. Retry replays Level1, and Next loads Level2 with some steering.
			string output = GameRun.Run(ToLevelMenu +
				"press Level2Button\npress Level1Button\nwait 60\naxis Throttle 1\nwait 60\npause\nwait 30\nresume\nwait 180\n" +
				"press RetryButton\nwait 300\npress NextButton\nwait 60\naxis Steering 0.3\nwait 60\naxis Steering 0\nwait 240\nquit\n", data: data);

			BootTests.InOrder(output,
				"LoadLevelCommand: Level2 is locked",
				"LevelDataManager: level Level1 loaded with 5 elements",
				"LevelDataManager: vehicle Van placed at (0.0, 0.0, 0.0)",
				"GameManager: paused at 1.48 s",
				"GameManager: resumed at 1.48 s",
				"WaypointManager: waypoint 0 visited",
				"WaypointManager: waypoint 1 visited",
				"LEVELS SAVED --- " + Path.Combine(data, "LevelScores") + "/Scores.xml",
				"GameManager: level 2 unlocked",
				"GameManager: Finished in 4.17 s with 3 stars",
				"MenuManager: opened FinishMenu",
				"LevelDataManager: level Level1 loaded",
				"GameManager: Finished in 3.70 s with 3 stars",
				"LevelDataManager: level Level2 loaded",
				"WaypointManager: waypoint 1 visited",
				"GameManager: Finished in 3.87 s with 2 stars");
			Assert.DoesNotContain("Exception", output);
			string scores = File.ReadAllText(Path.Combine(data, "LevelScores", "Scores.xml"));
			// Splitting on the completed tag gives one piece more than it has matches. Level1 and
			// Level2 finished means 3 pieces and a count of 2.
			Assert.Equal(2, scores.Split("<levelState>Completed</levelState>").Length - 1);
		}

		[Fact]
		public void PauseStopsTheMusicAndResumeFadesItBackInOnce()
		{
			string output = GameRun.Run(ToLevelMenu + "press Level1Button\nwait 60\npause\nwait 30\nscreen\nresume\nwait 30\nscreen\nwait 60\nscreen\nquit\n");

			BootTests.InOrder(output, "> pause", "music: stopped", "> resume", "music: playing volume 0.50", "music: playing volume 1.00");
		}

		[Fact]
		public void RunThatDoesNotFinishKeepsTheLevelAsItWasAndTheNextLocked()
		{
			string data = GameRun.NewDataFolder();
			// The run quits before the finish, so the saved file must still show Level1 unlocked
			// with 0 stars and Level2 locked.
			GameRun.Run(ToLevelMenu + "press Level1Button\nwait 60\naxis Throttle 1\nwait 60\nquit\n", data: data);

			string scores = File.ReadAllText(Path.Combine(data, "LevelScores", "Scores.xml"));
			Assert.Contains("<levelState>Unlocked</levelState>", scores);
			Assert.Contains("<levelState>Locked</levelState>", scores);
			Assert.Contains("<starCount>0</starCount>", scores);
			Assert.DoesNotContain("Completed", scores);
		}

		[Fact]
		public void UnlockedLevelStaysOpenOnTheNextRun()
		{
			string data = GameRun.NewDataFolder();
			GameRun.Run(ToLevelMenu + "press Level1Button\nwait 60\naxis Throttle 1\nwait 300\nquit\n", data: data);

			// This run reuses the first run's data folder, so only the saved scores can open
			// Level2.
			string output = GameRun.Run(ToLevelMenu + "press Level2Button\nwait 60\nquit\n", data: data);

			Assert.DoesNotContain("Level2 is locked", output);
			Assert.Contains("LevelDataManager: level Level2 loaded", output);
		}

		[Fact]
		public void StarsCountTheThresholdsTheTimeIsWithin()
		{
			// Star times are in seconds, fastest first, and per the asserts a time within a
			// threshold, equal included, earns its star. 4.9 gives 3 and gold, 7 gives 2, 9.5
			// gives 1 and 10.1 gives 0.
			float[] thresholds = { 5, 7, 10 };
			LevelScore score = new LevelScore();

			score.CalculateStars(4.9f, thresholds);
			Assert.Equal(3, score.StarCount);
			Assert.True(score.isGold);
			score.CalculateStars(7f, thresholds);
			Assert.Equal(2, score.StarCount);
			Assert.False(score.isGold);
			score.CalculateStars(9.5f, thresholds);
			Assert.Equal(1, score.StarCount);
			score.CalculateStars(10.1f, thresholds);
			Assert.Equal(0, score.StarCount);
		}
	}
}
