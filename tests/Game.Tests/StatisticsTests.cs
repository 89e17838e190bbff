/*
 * Checks statistics and achievements across runs sharing one data folder, and how an empty level
 * history takes its first run. The statistics script runs twice around a run that quits mid-level.
 * The start counter, the achievement list and the running totals then show what was saved and what
 * the quit left out.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class StatisticsTests
	{
		const string Level1 = "wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress NormalButton\npress Level1Button\nwait 60\n";

		[Fact]
		public void FinishedLevelsCountReachAchievementsOnceAndGoOnFromTheSavedStatisticsButNotFromAQuitLevel()
		{
			string script = GameRun.StartScript("statistics.txt");
			string data = GameRun.NewDataFolder();
			string first = GameRun.Run(script, data: data);
			// This run quits after 100 frames of throttle, before the finish. It counts as the
			// second start, as the later "start 3" shows, but must print and add no statistics.
			string quit = GameRun.Run(Level1 + "axis Throttle 1\nwait 100\nquit\n", data: data);
			string second = GameRun.Run(script, data: data);

			BootTests.InOrder(first,
				"ApplicationStartsCounter: start 1",
				"PM: Editor shows achievements: ",
				"PM: Editor shows leaderboards (all)",
				"PM: Editor reports score 3 to leaderboard_Normal",
				"StatisticsManager: games finished 1, collisions 0, Van distance 54 m, Level1 runs by stars 0/0/0/1",
				"AchievementManager: Achievement01 reached",
				"AchievementManager: Achievement05 reached",
				"PM: Editor reports score 2 to leaderboard_Normal",
				"StatisticsManager: games finished 2, collisions 0, Van distance 168 m, Level2 runs by stars 0/0/1/0",
				"AchievementManager: Achievement04 reached");
			// Achievement01 must be reported once although a second level finishes in this run.
			Assert.Single(Regex.Matches(first, "Achievement01 reached"));
			Assert.DoesNotContain("StatisticsManager", quit);
			BootTests.InOrder(second,
				"ApplicationStartsCounter: start 3",
				"PM: Editor shows achievements: Achievement01;Achievement05;Achievement04;",
				"StatisticsManager: games finished 3, collisions 0, Van distance 223 m, Level1 runs by stars 0/0/0/2",
				"AchievementManager: Achievement02 reached",
				"StatisticsManager: games finished 4");
			Assert.DoesNotContain("Achievement01 reached", second);
			Assert.DoesNotContain("Achievement04 reached", second);
		}

		[Fact]
		public void AnEmptyHistoryTakesItsFirstRun()
		{
			// Starts from an empty list. The first run added must become its only entry, the very
			// same object.
			StatisticsManager.Statistics statistics = new StatisticsManager.Statistics { levelHistory = new System.Collections.Generic.List<StatisticsManager.LevelHistoryData>() };
			StatisticsManager.LevelHistoryData run = new StatisticsManager.LevelHistoryData { levelName = "Level1", score = new LevelScore() };

			statistics.AddScoreToHistory(run);

			Assert.Same(run, Assert.Single(statistics.levelHistory));
		}

		[Fact]
		public void ATwoStarRunReachesTheFirstFinishButNotTheThreeStarAchievement()
		{
			// At throttle 0.4 the finish is slower. The expected count puts the run in the
			// two-star slot, enough for Achievement01 but not for Achievement05.
			string output = GameRun.Run(Level1 + "axis Throttle 0.4\nwait 500\nquit\n");

			BootTests.InOrder(output,
				"StatisticsManager: games finished 1, collisions 0, Van distance",
				"Level1 runs by stars 0/0/1/0",
				"AchievementManager: Achievement01 reached");
			Assert.DoesNotContain("Achievement05", output);
		}
	}
}
