/*
 * Checks the ad flow in two ways. Full runs of the start/ads.txt script go through GameRun, each
 * in its own process. In-process runs go through Host, which writes to a StringWriter while the
 * test calls ad methods directly between script steps. The two-run test gives both runs one data
 * folder, so what the first run saves carries into the second.
 */
using System;
using System.IO;
using Start;
using Xunit;

namespace Game.Tests
{
	public class AdTests
	{
		/// <summary>
		/// Boots, opens the van's first Normal level and drives at full throttle for 300 frames.
		/// </summary>
		const string Level1 = "wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress NormalButton\npress Level1Button\nwait 60\naxis Throttle 1\nwait 300\n";

		[Fact]
		public void FinishShowsTheSequencesInterstitialNotInsideTheDelayAndTheMenusShowTheNextBannerOnTheNextRun()
		{
			string script = GameRun.StartScript("ads.txt");
			string data = GameRun.NewDataFolder();
			string first = GameRun.Run(script, data: data);
			// Uses the folder the first run wrote, so the second run starts from that run's saved
			// state.
			string second = GameRun.Run(script, data: data);

			BootTests.InOrder(first,
				"PM: Ad Will be [adm,12]",
				"AdMob: interstitial fullscreen shown",
				"GameManager: Finished in 4.17 s",
				"AdMob: interstitial closed",
				"PM: EndOfAd",
				"> press RetryButton",
				"PM: Ad fail: only 5.5",
				"GameManager: Finished in 3.70 s");
			// The first run shows interstitials only, so it may print no banner line at all.
			Assert.DoesNotContain("AdMob: banner", first);
			BootTests.InOrder(second,
				"PM: Banner [sab] is not shown",
				"Engine: loaded scene MainMenu",
				"AdMob: banner shown at bottom_left",
				"PM: Banner [adb] is shown",
				"Engine: loaded scene Level",
				"AdMob: banner hidden");
		}

		[Fact]
		public void MoreGamesAreServedAndARewardedVideoFailsOnTheEditorToTheCrossPromotion()
		{
			StringWriter output = new StringWriter();
			Host host = new Host(output, null, GameRun.NewDataFolder());
			host.Run(Level1.Split('\n'));
			AdManager.ShowMoreGames();
			host.Run(new[] { "wait 2" });
			VideoAdRequest.ShowVideoAdCycle();
			host.Run(new[] { "wait 2", "quit" });

			BootTests.InOrder(output.ToString(),
				"CrossPromotion: more games moregames shown",
				"CrossPromotion: closed",
				"Etcetera: activity view shown",
				"PM: No video ads for video",
				"Etcetera: activity view hidden",
				"PM: No provider for [video_alternative,]",
				"PM: more games inhouse games are shown");
		}

		[Fact]
		public void AnAdAskedOfAManagerNotYetInitializedFails()
		{
			StringWriter output = new StringWriter();
			new Host(output, null, GameRun.NewDataFolder());
			// No wait step runs between creating the Host and asking for the ad, so the manager is
			// asked before it reports itself initialized.
			new UnityEngine.GameObject("Manager").AddComponent<EditorPluginManager>().ShowAdIfPossible(false);

			BootTests.InOrder(output.ToString(),
				"PM: AD FAILING:",
				"PM: Plugin is initialized: False");
		}
	}
}
