/*
 * Checks the menu's fade, loop and cloud drift and the mine explosion's parts through the
 * effects.txt run, plus one direct check of the quintic ease.
 */
using Xunit;

namespace Game.Tests
{
	public class EffectsTests
	{
		[Fact]
		public void TheMenuFadesLoopsAndDriftsAndTheMineExplosionsPartsActOverFrames()
		{
			string output = GameRun.Run(GameRun.StartScript("effects.txt"));

			BootTests.InOrder(output,
				"AnimMaster: 0 fades MenuTitle to 1 in 100",
				"looping: MenuLogo angle 150.0 scale 1.097",
				"clouds: MenuClouds uv 0.0011, -0.0011",
				"sprite: MenuTitle alpha 0.12",
				"looping: MenuLogo angle 90.0 scale 1.071",
				"sprite: MenuTitle alpha 0.76",
				"AnimMaster: 0 ended",
				"clouds: MenuClouds uv 0.0239, -0.0239",
				"sprite: MenuTitle alpha 1.00",
				"MineManager: explosion at (0.0, 0.0, 34.0)",
				"object: MineExplosion(Clone) [Fire, Flash, SmokeRing, Debris]",
				"NcDetachObject: Debris detached from MineExplosion(Clone)",
				"NcAddForce: Debris pushed by (0.0, 5.0, 0.0) (Impulse)",
				"object: MineExplosion(Clone) [Fire, Flash, SmokeRing]",
				"effect: SmokeRing at (0.0, 0.0, 34.0) turned (0.0, 0.0, 15.0)",
				"effect: Debris at (0.0, 0.3, 34.0)",
				"NcDontActive: MineExplosion(Clone) disabled");
			// The explosion's sound plays once, although its parts keep acting over several
			// frames.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "NcAttachSound: MineExplosion\\(Clone\\) plays"));
		}

		[Fact]
		public void TheQuinticEaseGoesFromZeroToItsRangeOverItsDuration()
		{
			// With 2 as the first argument and 10 as the last, a middle argument of 0 gives 0 and
			// a middle argument of 2 gives the full 10.
			Assert.Equal(0f, Equations.easeOutQuint(2, 0, 10));
			Assert.Equal(10f, Equations.easeOutQuint(2, 2, 10));
		}
	}
}
