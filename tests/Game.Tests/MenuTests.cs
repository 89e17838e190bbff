/*
 * Checks menu navigation, saved preferences and MathEx's interpolation curves. Scripts press named
 * buttons, dump the screen and print the preferences, and a second run on the same data folder
 * shows which switch and choices were kept.
 */
using System;
using System.IO;
using Xunit;

namespace Game.Tests
{
	public class MenuTests
	{
		const string Boot = "wait 60\n";

		[Fact]
		public void MenusOpenCloseGoBackAndSaveTheChoices()
		{
			// The screen dumps 10 and 40 frames after Play catch the mode menu moving in, first at
			// x 5.3 and then at rest at the origin.
			string output = GameRun.Run(Boot +
				"press SoundSwitch\npress SettingsButton\nscreen\npress CloseSettingsButton\n" +
				"press PlayButton\nwait 10\nscreen\nwait 30\nscreen\npress BackButton\n" +
				"press PlayButton\nwait 40\npress ConcordMode\npress BoeingButton\npress KidsButton\n" +
				"press ConcordButton\nscreen\nprefs\nquit\n");

			BootTests.InOrder(output,
				"MenuManager: opened MainMenu",
				"AudioManager: Sound 0, music volume 0",
				"MenuManager: opened SettingsMenu",
				"menu: SettingsMenu at",
				"MenuManager: closed SettingsMenu",
				"MenuManager: opened ModeMenu",
				"menu: ModeMenu at (5.3, 0.0, 0.0)",
				"menu: ModeMenu at (0.0, 0.0, 0.0)",
				"MenuManager: opened MainMenu",
				"MenuManager: opened VehicleMenu",
				"MenuManager: opened DifficultyMenu",
				"MenuManager: opened LevelMenu",
				"> press ConcordButton\n> screen",
				"menu: LevelMenu",
				"pref CarType = 92",
				"pref GameDifficulty = 1",
				"pref GameMode = 73",
				"pref Sound = 0");
			Assert.DoesNotContain("Exception", output);
		}

		[Fact]
		public void SavedSwitchAndChoicesComeBackOnTheNextRun()
		{
			string data = GameRun.NewDataFolder();
			GameRun.Run(Boot + "press SoundSwitch\npress PlayButton\nwait 40\npress BoeingMode\nquit\n", data: data);

			string output = GameRun.Run(Boot + "screen\npress PlayButton\nwait 40\npress ConcordMode\nquit\n", data: data);

			BootTests.InOrder(output,
				"AudioManager: Sound 0, music volume 0",
				"SoundSwitch [SoundOffIcon]",
				"GameSettings: mode AirPlane_Boeing");
		}

		[Fact]
		public void InterpolationsFollowTheirCurvesAtTheirMathExIndex()
		{
			// Each curve is checked at one sample. Index 0 returns 0.25 unchanged, index 2 lifts
			// 0.25 to 0.5, and index 3 lowers it to 0.0625.
			Assert.Equal(0.25f, MathEx.interpolationMethods[0].Calculate(0.25f));
			Assert.Equal(0.5f, MathEx.interpolationMethods[1].Calculate(0.5f));
			Assert.Equal(0.5f, MathEx.interpolationMethods[2].Calculate(0.25f));
			Assert.Equal(0.0625f, MathEx.interpolationMethods[3].Calculate(0.25f));
		}
	}
}
