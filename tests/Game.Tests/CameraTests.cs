/*
 * Checks the camera's offset from the vehicle, as printed by the screen command, in game runs of
 * their own process. The cameras.txt script covers two-finger moves, the view buttons and the
 * flight around the vehicle at the finish. A drive that stops, pauses and resumes shows where the
 * chase camera rests before and after the zone.
 */
using System;
using System.IO;
using Xunit;

namespace Game.Tests
{
	public class CameraTests
	{
		/// <summary>
		/// Boots and opens the van's first Normal level; each test appends its own drive.
		/// </summary>
		const string VanLevel = "wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress NormalButton\npress Level1Button\nwait 60\n";

		[Fact]
		public void CamerasFollowMoveWithTwoFingersSwitchViewsReframeAfterTheZoneAndFlyAroundAtTheFinish()
		{
			string script = GameRun.StartScript("cameras.txt");
			string output = GameRun.Run(script);

			BootTests.InOrder(output,
				"> fingers 450 420 570 420 -60 0 60 0 10",
				"camera: ChaseCamera at (0.8, 2.7, -7.5) from the vehicle",
				"> lift",
				"camera: ChaseCamera at (0.0, 2.7, -7.5) from the vehicle",
				"> fingers 450 420 570 420 80 0 80 0 10",
				"camera: ChaseCamera at (0.0, 2.7, -7.5) from the vehicle",
				"> lift",
				"camera: ChaseCamera at (0.0, 2.7, -7.5) from the vehicle",
				"camera: ChaseCamera at (0.0, 2.7, -7.7) from the vehicle",
				"camera: FollowCamera at (0.0, 3.0, -3.4) from the vehicle",
				"> press TopView",
				"camera: ChaseCamera at (0.0, 8.7, -5.5) from the vehicle",
				"> press TopView",
				"camera: ChaseCamera at (0.0, 8.7, -5.6) from the vehicle",
				"> press CabinView",
				"camera: ChaseCamera at (0.0, 0.8, 0.4) from the vehicle",
				"> press LeftBackView",
				"camera: ChaseCamera at (-5.3, 2.7, -6.2) from the vehicle",
				"vehicle: Van at (0.0, 0.0, 35.1)",
				"camera: ChaseCamera at (-5.3, 2.7, -6.6) from the vehicle",
				"camera: ChaseCamera at (-0.0, 3.8, -4.7) from the vehicle",
				"GameManager: Finished in",
				"camera: ChaseCamera at (-0.2, 3.8, -3.1) from the vehicle",
				"camera: ChaseCamera at (-0.6, 3.8, -2.7) from the vehicle",
				"camera: ChaseCamera at (-0.0, 3.8, -3.2) from the vehicle");
			// From the finish line on, only the ChaseCamera is reported.
			Assert.DoesNotContain("camera: FollowCamera", output.Substring(output.IndexOf("GameManager: Finished in", StringComparison.Ordinal)));
			Assert.DoesNotContain("Exception", output);
		}

		[Fact]
		public void ChaseCameraSettlesAtItsPresetBehindAStillVehicleStaysThereAfterAPauseAndTheZoneFramesItCloserOnceLeft()
		{
			// The script drives 100 frames, brakes 120 and looks, pauses 5 and resumes, then looks
			// again; it then drives 130 more, brakes and looks. Worked: 8·sin 20° ≈ 2.7 and 8·cos
			// 20° ≈ 7.5 give (0.0, 2.7, -7.5), and 5·sin 50° ≈ 3.8 and 5·cos 50° ≈ 3.2 give (0.0,
			// 3.8, -3.2).
			string output = GameRun.Run(VanLevel +
				"axis Throttle 1\nwait 100\naxis Throttle 0\naxis Brake 1\nwait 120\nscreen\npause\nwait 5\nresume\nwait 10\nscreen\n" +
				"axis Brake 0\naxis Throttle 1\nwait 130\naxis Throttle 0\naxis Brake 1\nwait 120\nscreen\nquit\n");

			// Back view: 8 units at 20 degrees above; the zone's framing: 5 units at 50 degrees.
			BootTests.InOrder(output,
				"vehicle: Van at (0.0, 0.0, 17.0)",
				"camera: ChaseCamera at (0.0, 2.7, -7.5) from the vehicle",
				"> resume",
				"camera: ChaseCamera at (0.0, 2.7, -7.5) from the vehicle",
				"vehicle: Van at (0.0, 0.0, 45.8)",
				"camera: ChaseCamera at (0.0, 3.8, -3.2) from the vehicle");
			// No printed position or offset may come out as NaN anywhere in the run.
			Assert.DoesNotContain("NaN", output);
		}
	}
}
