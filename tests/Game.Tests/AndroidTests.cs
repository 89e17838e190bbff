/*
 * Runs the game on the Android platform. One check runs a script twice over one data folder. The
 * others run in-process through Host, with the test calling PluginManager between script waits.
 * One check counts raises of the static BackFromBackgroundEvent and removes its handler in
 * finally, because a static event keeps its handlers for the rest of this process.
 */
using System;
using System.IO;
using Start;
using Xunit;

namespace Game.Tests
{
	public class AndroidTests
	{
		[Fact]
		public void AndroidProvidersServeTheGameServicesStorePopupsInterstitialAndTheNextEnabledBanner()
		{
			string script = GameRun.StartScript("android.txt");
			string data = GameRun.NewDataFolder();
			string first = GameRun.Run(script, "Android", data);
			string second = GameRun.Run(script, "Android", data);

			BootTests.InOrder(first,
				"PM: PluginFactory: AndroidPluginManager",
				"PM: Provider adm: AndroidAdMobProvider",
				"PM: Provider mp: AndroidMopubProvider, no keys, disabled",
				"PM: Plugin manager is ready",
				"PlayGameServices: achievements shown",
				"PlayGameServices: leaderboards shown",
				"Etcetera: Buying iap_level_all [Yes, No]",
				"Etcetera: No clicked",
				"Etcetera: Yes clicked",
				"Billing: iap_level_all not paid",
				"Etcetera: Buying iap_level_all [OK]",
				"PlayGameServices: score 3 submitted to leaderboard_Normal",
				"PlayGameServices: achievement Achievement01 unlocked",
				"PM: Ad Will be [adm,12]",
				"AdMob: interstitial interstitial-unit-1 shown",
				"AdMob: interstitial closed",
				"PM: EndOfAd");
			// The script answers the purchase dialog with No and then Yes, yet the refusal line
			// appears exactly once.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(first, "not paid"));
			BootTests.InOrder(second,
				"PM: Banner [mp] is not shown",
				"AdMob: banner banner-unit-1 shown",
				"PM: Banner [adb] is shown",
				"Engine: loaded scene Level",
				"AdMob: banner hidden");
			// The achievement unlocked in the first run is not unlocked again in the second, which
			// shares its data folder.
			Assert.DoesNotContain("achievement Achievement01 unlocked", second);
		}

		[Fact]
		public void MoreGamesGoToTheProviderOfTheTagAndAnUncachedInterstitialFails()
		{
			StringWriter output = new StringWriter();
			Host host = new Host(output, "Android", GameRun.NewDataFolder());
			host.Run(new[] { "wait 60" });
			PluginManager.ShowMoreGames();
			host.Run(new[] { "wait 2" });
			// ph and rm are asked for the same way: ph has a provider and shows, while rm has none
			// and fails with "there is no ad".
			PluginManager.ShowAdWithVariant("ph", true);
			host.Run(new[] { "wait 2" });
			PluginManager.ShowAdWithVariant("rm", true);
			host.Run(new[] { "wait 2", "quit" });

			BootTests.InOrder(output.ToString(),
				"ChartBoost: more apps",
				"ChartBoost: more apps closed",
				"PM: EndOfMoreGames OnAdHide()",
				"PM: ShowDoubleAd ph|",
				"PlayHaven: interstitial ph-interstitial-1 shown",
				"PM: EndOfAd",
				"PM: ShowDoubleAd rm|",
				"PM: No provider for [rm,]",
				"PM: Ad fail: there is no ad");
		}

		[Fact]
		public void ReturnFromANativeScreenIsNotAResume()
		{
			StringWriter output = new StringWriter();
			Host host = new Host(output, "Android", GameRun.NewDataFolder());
			int resumes = 0;
			PMAction counter = () => resumes++;
			PluginManager.BackFromBackgroundEvent += counter;
			try
			{
				host.Run(new[] { "wait 60" });
				PluginManager.ShowLeaderboards(LeaderboardTimeScope.all);
				host.Run(new[] { "pause", "resume" });
				// Taken after the leaderboards screen and one pause/resume pair.
				int afterNativeScreen = resumes;
				host.Run(new[] { "pause", "resume", "quit" });

				// Worked: after the native screen and the first pair the count is 1, and the
				// second pair brings it to 3.
				Assert.Equal(1, afterNativeScreen);
				Assert.Equal(3, resumes);
			}
			finally
			{
				PluginManager.BackFromBackgroundEvent -= counter;
			}
		}
	}
}
