/*
 * Checks the third level's obstacle, barrier, mine and waypoint arrow and its parking finish, in
 * game runs of their own process. ToLevel3 drives the van through levels one and two on a chosen
 * difficulty, so each test starts at level three. ParkAskew then parks badly, which Normal refuses
 * and Kids accepts. A slow drive shows Kids doubling the star times.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class LevelObjectTests
	{
		/// <summary>The van on the difficulty, through the first two levels, into the third.</summary>
		static string ToLevel3(string difficulty)
		{
			// Full throttle for 300 frames ends level one. After Next, a 60-frame steer at 0.3 and
			// 240 more frames end level two, and the second Next opens level three.
			return "wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress " + difficulty + "Button\npress Level1Button\nwait 60\n" +
				"axis Throttle 1\nwait 300\npress NextButton\nwait 60\naxis Steering 0.3\nwait 60\naxis Steering 0\nwait 240\npress NextButton\nwait 60\n";
		}

		/// <summary>Into the parking place at 15 degrees, 2 units off its centre: 63% precision.</summary>
		const string ParkAskew = "axis Throttle 1\nwait 60\naxis Throttle 0\nwait 215\naxis Steering 1\nwait 15\naxis Steering 0\naxis Brake 1\nwait 60\nquit\n";

		[Fact]
		public void ParkingLevelLoadsItsSceneryPointsTheArrowCostsPenaltiesExplodesTheMineAndParks()
		{
			string script = GameRun.StartScript("objects.txt");
			string output = GameRun.Run(script);

			BootTests.InOrder(output,
				"LevelDataManager: level Level3 loaded with 8 elements",
				"SceneryDataManager: scenery City loaded with 2 elements",
				"Engine: loaded scene City (additive)",
				"GameManager: time penalty 2.0 s",
				"vehicle: Van at (0.0, 0.0, 20.4) heading 0 [WaypointArrow (0.0, 0.0, 352.1)]",
				"GameManager: time penalty 1.0 s",
				"MineManager: explosion at (0.0, 0.0, 34.0)",
				"vehicle: Van at (0.0, 0.0, 32.2) heading 0 [WaypointArrow (0.0, 0.0, 343.0)]",
				"animation: Barrier played OpenBackward",
				"PreciseParkingFinish: parked at 43%, 80% needed",
				"GameFinishMonitor: parked with precision 100",
				"StatisticsManager: games finished 3, collisions 2",
				"AchievementManager: Achievement03 reached",
				"GameManager: Finished in 13.15 s with 1 stars");
			// The mine goes off once and the finish time is reported once.
			Assert.Single(Regex.Matches(output, "MineManager: explosion"));
			Assert.Single(Regex.Matches(output, "GameManager: Finished in 13.15 s"));
			Assert.DoesNotContain("Exception", output);
		}

		[Fact]
		public void HitsOnTheObstacleAndTheBarrierAddTheirPenaltiesToTheClock()
		{
			// Each pause prints the clock. Worked: 0.98 s at the first pause, plus 1.67 s for 100
			// frames, plus 2.0 and 1.0 of penalties, gives 5.65 s.
			string output = GameRun.Run(ToLevel3("Normal") + "axis Throttle 1\nwait 30\npause\nresume\nwait 100\npause\nquit\n");

			// 100 frames are 1.67 s; the obstacle adds 2 s and the barrier 1 s.
			BootTests.InOrder(output,
				"GameManager: paused at 0.98 s",
				"GameManager: time penalty 2.0 s",
				"GameManager: time penalty 1.0 s",
				"GameManager: paused at 5.65 s");
		}

		[Fact]
		public void TheBarrierBackedThroughFromInFrontOpensForward()
		{
			// The van drives, coasts and brakes to a stop past the barrier, then reverses at -1
			// for 100 frames and brakes.
			string output = GameRun.Run(ToLevel3("Normal") + "axis Throttle 1\nwait 60\naxis Throttle 0\nwait 120\naxis Brake 1\nwait 60\naxis Brake 0\n" +
				"axis Throttle -1\nwait 100\naxis Throttle 0\naxis Brake 1\nwait 30\nscreen\nquit\n");

			// The barrier stands at z 28 facing +z; the van backs into it from z 36.7.
			BootTests.InOrder(output,
				"GameManager: time penalty 1.0 s",
				"GameManager: time penalty 1.0 s",
				"vehicle: Van at (0.0, 0.0, 25.8)",
				"animation: Barrier played OpenForward");
		}

		[Fact]
		public void ParkingNeedsMorePrecisionOnNormalThanOnKids()
		{
			// The same drive is run on both difficulties: 63% parks on Kids but falls short of
			// Normal's 80%.
			string normal = GameRun.Run(ToLevel3("Normal") + ParkAskew);
			string kids = GameRun.Run(ToLevel3("Kids") + ParkAskew);

			Assert.Contains("PreciseParkingFinish: parked at 63%, 80% needed", normal);
			Assert.DoesNotContain("parked with precision", normal);
			BootTests.InOrder(kids, "GameFinishMonitor: parked with precision 63", "GameManager: Finished in 9.10 s");
		}

		[Fact]
		public void KidsDoublesTheStarTimesSoTheSameDriveEarnsMoreStars()
		{
			// Throttle 0.4 for 500 frames finishes in 6.33 s. That falls between 5 and 7 for 2
			// stars on Normal, and is under Kids' 10 for 3 stars.
			const string slowDrive = "press Level1Button\nwait 60\naxis Throttle 0.4\nwait 500\nquit\n";
			string normal = GameRun.Run("wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress NormalButton\n" + slowDrive);
			string kids = GameRun.Run("wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress KidsButton\n" + slowDrive);

			BootTests.InOrder(normal, "LevelSettingsModifierManager: Normal star times 5.0 7.0 10.0", "GameManager: Finished in 6.33 s with 2 stars");
			BootTests.InOrder(kids, "LevelSettingsModifierManager: Kids star times 10.0 14.0 20.0", "GameManager: Finished in 6.33 s with 3 stars");
		}
	}
}
