/*
 * Checks vehicle control in game runs of their own process. It covers the airplane's thrust lever
 * and tilt, the car's d-pad, and the tilt and left-hand settings, which a later run on the same
 * data folder keeps. Scripts join Boot, a settings sequence and a level opening, then add touches
 * and screen commands. Vehicles pulls out the printed vehicle lines so that states can be compared
 * one against another.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class ControlTests
	{
		const string Boot = "wait 60\n";
		const string TiltOn = "press SettingsButton\npress TiltSwitch\npress CloseSettingsButton\n";
		const string ConcordLevel = "press PlayButton\nwait 40\npress ConcordMode\npress ConcordButton\npress NormalButton\npress Level1Button\nwait 60\n";
		const string SportsCarLevel = "press PlayButton\nwait 40\npress ClassicMode\npress SportsCarButton\npress NormalButton\npress Level1Button\nwait 60\n";

		/// <summary>The vehicle lines of the screen commands, in order.</summary>
		static string[] Vehicles(string output)
		{
			// Multiline lets ^ and $ match at each line, and . stops at the line break, so each
			// match is one whole vehicle line.
			MatchCollection found = Regex.Matches(output, "^vehicle: .*$", RegexOptions.Multiline);
			string[] lines = new string[found.Count];
			for (int i = 0; i < found.Count; i++) lines[i] = found[i].Value;
			return lines;
		}

		[Fact]
		public void AirplaneFliesByTheLeverAndTiltWithItsPartsAnsweringAndStandsWhilePaused()
		{
			string output = GameRun.Run(GameRun.StartScript("airplane.txt"));

			BootTests.InOrder(output,
				"PlayerInput: TiltInput",
				"vehicle: AirPlane_concord at (0.0, 0.0, 0.0) heading 0 [Trail off]",
				"gui: Thrust 0",
				"gui: Thrust 50",
				"heading 3 [WaypointArrow (0.0, 0.0, 3.3), LeftAileron (350.0, 0.0, 0.0), RightAileron (10.0, 0.0, 0.0), Trail on]",
				"gui: Thrust 100",
				"GameManager: paused at",
				"WaypointManager: waypoint 1 visited",
				"GameManager: Finished in");
			string[] vehicles = Vehicles(output);
			// Paused: the lever touched, thirty frames, and the airplane has not moved.
			Assert.Equal(vehicles[3], vehicles[4]);
			Assert.Equal(vehicles[2], vehicles[3]);
			Assert.DoesNotContain("Exception", output);
		}

		[Fact]
		public void CarDrivesByTheDpadToTheFinishWithTheTiltSettingKeptFromTheRunBefore()
		{
			string data = GameRun.NewDataFolder();
			// The first run only turns tilt on and quits. The second, on the same folder, must
			// show TiltInput and SteeringType 1 in its prefs.
			GameRun.Run(Boot + TiltOn + "quit\n", data: data);

			string output = GameRun.Run(GameRun.StartScript("car.txt"), data: data);

			BootTests.InOrder(output,
				"PlayerInput: TiltInput",
				"vehicle: Sports_Car at (0.0, 0.0, 0.0) heading 0",
				"vehicle: Sports_Car at (0.0, 0.0, 0.3) heading 13",
				"vehicle: Sports_Car at (0.2, 0.0, 2.0) heading 2",
				"WaypointManager: waypoint 1 visited",
				"GameManager: Finished in",
				"pref SteeringType = 1");
			Assert.DoesNotContain("Exception", output);
		}

		[Fact]
		public void LeverHeightMapsToThrottleAndBelowTheMiddleToBrake()
		{
			string output = GameRun.Run(Boot + ConcordLevel +
				"press LeverHalf 3\nwait 30\nscreen\npress LeverFull 3\nwait 30\nscreen\npress LeverBack 3\nwait 30\nscreen\nquit\n");

			// Half lever gives 50 and full lever 100; the lever below the middle gives -100, which
			// brakes.
			BootTests.InOrder(output, "gui: Thrust 50", "gui: Thrust 100", "gui: Thrust -100");
		}

		[Fact]
		public void DpadDirectionFollowsTheFingersOffsetItsCentreIsDeadAndDownBrakes()
		{
			// Tilt steering is not chosen, so the tilt changes nothing.
			string output = GameRun.Run(Boot + SportsCarLevel +
				"press DpadCentre 30\nscreen\ntilt 0.5 0 0\npress DpadUpLeft 30\nscreen\npress DpadDown 120\nscreen\nwait 60\nscreen\nquit\n");

			// TouchInput is used because this fresh folder has no tilt setting.
			Assert.Contains("PlayerInput: TouchInput", output);
			string[] vehicles = Vehicles(output);
			// Holding the centre for 30 frames leaves the car at its start.
			Assert.Equal("vehicle: Sports_Car at (0.0, 0.0, 0.0) heading 0", vehicles[0]);
			// Up-left turns the heading to 340, 20 degrees left of 0, and x goes negative.
			Assert.StartsWith("vehicle: Sports_Car at (-0.1, 0.0, 0.6) heading 340 ", vehicles[1]);
			// Down for 120 frames stops the car, so 60 more frames leave its line unchanged.
			Assert.Equal(vehicles[2], vehicles[3]);
		}

		[Fact]
		public void LeftHandedDpadMovesToTheRightSideAndStaysThereOnTheNextRun()
		{
			string data = GameRun.NewDataFolder();
			string output = GameRun.Run(Boot + "press SettingsButton\npress LeftHandSwitch\npress CloseSettingsButton\n" + SportsCarLevel +
				"press DpadUp 60\nscreen\nquit\n", data: data);
			// After 60 frames of up the car is still at its start, so the press did not reach the
			// moved d-pad.
			Assert.Contains("vehicle: Sports_Car at (0.0, 0.0, 0.0) heading 0", output);

			output = GameRun.Run(Boot + SportsCarLevel + "press DpadUp 60\nscreen\nprefs\nquit\n", data: data);
			// The second run, on the same folder, also leaves the car still and keeps SteeringHand
			// 1.
			BootTests.InOrder(output, "vehicle: Sports_Car at (0.0, 0.0, 0.0) heading 0", "pref SteeringHand = 1");
		}
	}
}
