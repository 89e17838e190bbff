/*
 * Holds InOrder, the ordered-substring check the other test classes share, and two boot checks run
 * through GameRun. The first check uses the default platform, which reports itself as OSXEditor,
 * and lists the stored prefs. The second uses LinuxPlayer, where no plugin manager is made and the
 * game stays in its first scene.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
	public class BootTests
	{
		internal static void InOrder(string output, params string[] lines)
		{
			int at = 0;
			foreach (string line in lines)
			{
				// Each search starts just past the previous match, so order matters and matches
				// cannot overlap: for output "ab a" the lines "a", "a" match at 0, then at 3.
				int found = output.IndexOf(line, at, StringComparison.Ordinal);
				// The failure message carries the whole output so the log shows where the search
				// stopped.
				Assert.True(found >= 0, "missing, or out of order: " + line + "\n" + output);
				at = found + line.Length;
			}
		}

		[Fact]
		public void GameBootsThroughThePluginManagerIntoTheMainMenu()
		{
			string output = GameRun.Run("wait 60\nscreen\nprefs\nquit\n");

			InOrder(output,
				"PluginFactory: EditorPluginManager for OSXEditor",
				"Reading xml from http://127.0.0.1:8765/data.xml",
				"Error while reading xml! http://127.0.0.1:8765/data.xml",
				"XML NAME = editor",
				"Plugin manager is ready",
				"Application initialized",
				"Engine: loaded scene MainMenu",
				"scene: MainMenu");
			Assert.DoesNotContain("Exception", output);
			// The configuration's values are kept in the prefs.
			Assert.Contains("pref adSequence = adm,12;sa,77;adm,13;sa,78;", output);
			Assert.Contains("pref delayBetweenAds = 20", output);
			Assert.Contains("pref doubleAdsOn = 0", output);
		}

		[Fact]
		public void PlatformWithoutAManagerNeverGetsReadyAndStaysInTheFirstScene()
		{
			string output = GameRun.Run("wait 60\nscreen\nquit\n", "LinuxPlayer");

			Assert.Contains("PluginFactory: no plugin manager for LinuxPlayer", output);
			Assert.DoesNotContain("Plugin manager is ready", output);
			Assert.DoesNotContain("Application initialized", output);
			Assert.Contains("scene: Init", output);
		}
	}
}
