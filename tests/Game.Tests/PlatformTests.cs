/*
 * Boots the game under several platform and store settings and checks which plugin manager and
 * providers handle ads, purchases, leaderboards and notifications. Most tests run a start script
 * through GameRun.Run with a platform name and an optional store. The others build a Host directly
 * and run it in slices of frames, so PluginManager can be called between the slices.
 */
using System.IO;
using Start;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The Amazon, BlackBerry and Windows Phone managers boot from their config blocks and route to
	/// their providers.
	/// </summary>
	public class PlatformTests
	{
		[Fact]
		public void AmazonStoreRefusesThePurchaseAndItsAdNetworkShowsTheFirstInterstitialAndTheMenusBanner()
		{
			string data = GameRun.NewDataFolder();
			// Both runs share one data folder. The first goes through the refused purchase and the
			// interstitial. The second boots on what the first saved and expects the main menu
			// banner, hidden again once the level scene loads.
			string output = GameRun.Run(GameRun.StartScript("stores.txt"), "Android", data, "AMAZON");
			string second = GameRun.Run(GameRun.StartScript("stores.txt"), "Android", data, "AMAZON");

			BootTests.InOrder(output,
				"PM: PluginFactory: AmazonPluginManager",
				"PM: Provider amz: AmazonAdsProvider",
				"PM: Plugin manager is ready",
				"Etcetera: Yes clicked",
				"AmazonIAP: iap_level_all not paid",
				"Etcetera: Buying iap_level_all [OK]",
				"PM: Ad Will be [amz,1]",
				"AmazonAds: interstitial shown",
				"AmazonAds: interstitial closed",
				"PM: EndOfAd");
			Assert.DoesNotContain("leaderboards shown", output);
			BootTests.InOrder(second,
				"MenuManager: opened MainMenu",
				"PM: Banner Ad provider = mainMenu; Variant = ",
				"AdMob: banner shown at bottom_left",
				"PM: Banner [mainMenu] is shown",
				"Engine: loaded scene Level",
				"AdMob: banner hidden");
		}

		[Fact]
		public void SamsungStoreBootsIntoTheMenuOnGooglePlaysVariant()
		{
			// For this store value the expected log names the Android plugin manager and the
			// android config, the same route as Android's default.
			string output = GameRun.Run(GameRun.StartScript("example.txt"), "Android", store: "SAMSUGN");

			BootTests.InOrder(output,
				"PM: PluginFactory: AndroidPluginManager",
				"PM: !!!!!XML NAME = android",
				"PM: Plugin manager is ready",
				"menu: MainMenu");
			Assert.DoesNotContain("Exception", output);
		}

		[Fact]
		public void AmazonRankIsAskedOfGameCircle()
		{
			StringWriter output = new StringWriter();
			// Scenes.StoreType is static and outlives this test, so the finally block sets it back
			// to GOOGLE even when the run throws.
			Scenes.StoreType = Config.StoreType.AMAZON;
			try
			{
				Host host = new Host(output, "Android", GameRun.NewDataFolder());
				host.Run(new[] { "wait 60" });
				// Called between the two Run slices, after the 60-frame boot, so the following
				// frames can print GameCircle's answer.
				PluginManager.GetWorldRank("leaderboard_Normal");
				host.Run(new[] { "wait 2", "quit" });
			}
			finally
			{
				Scenes.StoreType = Config.StoreType.GOOGLE;
			}

			BootTests.InOrder(output.ToString(),
				"GameCircle: signed in",
				"GameCircle: no score on leaderboard_Normal");
		}

		[Fact]
		public void AConfigRefreshedFromTheGivenAddressIsKeptAndItsNotificationIsScheduledOnTheNextResume()
		{
			string config = Path.Combine(GameRun.NewDataFolder(), "refreshed.xml");
			// A config file on disk with one notification in its editor block. Its file URI is the
			// address handed to RefreshConfig.
			File.WriteAllText(config, "<rootnode><editor><notification type=\"map\"><back>message</back><back_message>Come back!</back_message>"
				+ "<back_year>2040</back_year><back_month>1</back_month><back_day>2</back_day><back_hour>10</back_hour><back_minute>0</back_minute>"
				+ "<back_second>0</back_second></notification></editor></rootnode>");
			string data = GameRun.NewDataFolder();
			StringWriter output = new StringWriter();
			Host host = new Host(output, null, data);
			host.Run(new[] { "wait 60" });
			PluginManager.RefreshConfig(new System.Uri(config).AbsoluteUri);
			host.Run(new[] { "wait 2", "quit" });
			// The next boot on the same data folder must apply the saved config without being
			// given the address. Its pause and resume then lead to the notification being
			// scheduled.
			string next = GameRun.Run("wait 60\npause\nresume\nwait 2\nquit\n", data: data);

			BootTests.InOrder(output.ToString(), "PM: Reading xml from file://", "PM: Remote config saved from file://");
			BootTests.InOrder(next,
				"PM: Remote config over editor: notification=",
				"> resume",
				"NotificationServices: scheduled \"Come back!\"");
		}

		[Fact]
		public void BlackBerryGameServicesStoreAndAdNetworkServeTheGame()
		{
			string output = GameRun.Run(GameRun.StartScript("stores.txt"), "BlackBerryPlayer");

			BootTests.InOrder(output,
				"PM: PluginFactory: BlackBerryPluginManager",
				"PM: !!!!!XML NAME = blackberry",
				"PM: Provider bb: BlackBerryAdsProvider",
				"PM: Plugin manager is ready",
				"PlayGameServices: leaderboards shown",
				"Etcetera: Yes clicked",
				"BlackBerry Payment: iap_level_all not paid",
				"PlayGameServices: score 3 submitted to leaderboard_Normal",
				"PM: Ad Will be [bb,1]",
				"BlackBerry Ads: interstitial bb-zone-1 shown",
				"BlackBerry Ads: interstitial closed",
				"PM: EndOfAd");
		}

		[Fact]
		public void WindowsPhoneHasNoProvidersSoItsInterstitialFails()
		{
			// Per the expected lines, the manager is asked for ad [adm,12], finds no provider for
			// it and reports the ad as failed instead of showing it.
			string output = GameRun.Run(GameRun.StartScript("wp.txt"), "WP8Player");

			BootTests.InOrder(output,
				"PM: PluginFactory: WPPluginManager",
				"PM: !!!!!XML NAME = wp",
				"PM: Plugin manager is ready",
				"PM: Ad Will be [adm,12]",
				"PM: No provider for [adm,12]",
				"PM: Ad fail: there is no ad");
		}
	}
}
