/*
 * Runs the game on the IPhonePlayer platform. The ios.txt script runs twice over one data folder.
 * After that come in-process Host runs, where the test calls PluginManager, shows the icon popup
 * or sends a native message between script steps. Handlers on PluginManager's static video and
 * popup events record what arrives, and finally removes them so later tests in this process cannot
 * feed them.
 */
using System;
using System.IO;
using Start;
using Xunit;

namespace Game.Tests
{
	public class IosTests
	{
		[Fact]
		public void IosProvidersServeTheHousePromptsTheStoreKitRefusalInterstitialAndTheNextEnabledBanner()
		{
			string script = GameRun.StartScript("ios.txt");
			string data = GameRun.NewDataFolder();
			string first = GameRun.Run(script, "IPhonePlayer", data);
			string second = GameRun.Run(script, "IPhonePlayer", data);

			BootTests.InOrder(first,
				"PM: PluginFactory: IosPluginManager",
				"PM: Provider adm: IOSAdMobProvider",
				"PM: Provider tft: IOSTapForTapProvider, no keys, disabled",
				"PM: Plugin manager is ready",
				"StoreKit: products iap_level_all, iap_no_ads",
				"gui: [Show Promo] Drive the big trucks! [OK] [No]",
				"OpenURL: itms-apps://itunes.apple.com/app/id100001",
				"Etcetera: Buying iap_level_all [Yes, No]",
				"Etcetera: Yes clicked",
				"gui: Purchase: Buy for 1.00? [Buy] [Cancel]",
				"StoreKit: iap_level_all not paid",
				"Etcetera: Buying iap_level_all [OK]",
				"PM: Ad Will be [adm,12]",
				"AdMob: interstitial interstitial-unit-1 (house ) shown",
				"AdMob: interstitial closed",
				"PM: EndOfAd",
				"gui: Fly the big planes! [OK] [Cancel]",
				"NewValvitixPrompt: remind later");
			BootTests.InOrder(second,
				"PM: Banner [tft] is not shown",
				"PM: Banner [adb] is shown",
				"Engine: loaded scene Level",
				"AdMob: banner hidden");
		}

		[Fact]
		public void MoreGamesRewardedVideosAndTheIconPopupGoToTheirProviders()
		{
			StringWriter output = new StringWriter();
			Host host = new Host(output, "IPhonePlayer", GameRun.NewDataFolder());
			int paid = 0;
			int cancelled = 0;
			PMActionInt pay = points => paid += points;
			PMAction cancel = () => cancelled++;
			string clicked = null;
			AdActionString click = button => clicked = button;
			PluginManager.VideoWatchedWithSuccessEvent += pay;
			PluginManager.VideoWatchingCaneceledEvent += cancel;
			PluginManager.PopupButtonClickEvent += click;
			try
			{
				host.Run(new[] { "wait 60" });
				PluginManager.ShowMoreGames();
				host.Run(new[] { "wait 3" });
				PluginManager.ShowVideoForCoin("video");
				// click presses the named button: Finish pays, while Close, used next, pays
				// nothing and raises the cancel event once.
				host.Run(new[] { "wait 2", "click Finish video", "wait 4" });
				// The coins after the first finished video; a later comparison with this count
				// shows the closed video added none.
				int afterFinished = paid;
				PluginManager.ShowVideoForCoin("video");
				host.Run(new[] { "wait 2", "click Close video", "wait 3" });
				int afterClosed = paid;
				PluginManager.ShowVideoForCoin("video");
				host.Run(new[] { "wait 2", "click Finish video", "wait 4" });
				// The popup object is found among the live objects and shown by the test; pressing
				// Later reaches PopupButtonClickEvent with "Later".
				UnityEngine.Object.FindObjectOfType<IOSPopupWithIcon>().ShowPopup("100001", "More", "Our other game", new[] { "Install", "Later" });
				host.Run(new[] { "wait 2", "click Later", "wait 1", "quit" });

				BootTests.InOrder(output.ToString(),
					"PM: EndOfMoreGames OnAdHide()",
					"Vungle: video shown",
					"Vungle: video finished",
					"Vungle: video closed",
					"Vungle: video shown",
					"Vungle: video finished");
				// Worked: finish, close, finish gives a count above 0, no change after the close,
				// one cancel, and more coins after the last finish.
				Assert.True(afterFinished > 0);
				Assert.Equal(afterFinished, afterClosed);
				Assert.Equal(1, cancelled);
				Assert.True(paid > afterClosed);
				Assert.Equal("Later", clicked);
			}
			finally
			{
				PluginManager.VideoWatchedWithSuccessEvent -= pay;
				PluginManager.VideoWatchingCaneceledEvent -= cancel;
				PluginManager.PopupButtonClickEvent -= click;
			}
		}

		[Fact]
		public void AnUnregisteredTagFailsAFinishedAdEndsTheAdStateAndVunglesFailureIsTheManagers()
		{
			StringWriter output = new StringWriter();
			Host host = new Host(output, "IPhonePlayer", GameRun.NewDataFolder());
			host.Run(new[] { "wait 60" });
			// sa has no provider registered on this platform, so the ad fails at once.
			PluginManager.ShowAdWithVariant("sa", true);
			host.Run(new[] { "wait 2" });
			// cb is shown and ends with EndOfAd before the failure is sent.
			PluginManager.ShowAdWithVariant("cb", true);
			host.Run(new[] { "wait 3" });
			// Sends the failure to the IOSVungleProvider object by name; the line the test then
			// expects comes from the manager.
			UnityPlayer.UnitySendMessage("IOSVungleProvider", "AdDidFail", "no video");
			host.Run(new[] { "wait 2", "quit" });

			BootTests.InOrder(output.ToString(),
				"PM: No provider for [sa,]",
				"PM: Ad fail: there is no ad",
				"PM: ShowDoubleAd cb|",
				"PM: EndOfAd",
				"PM: Ad fail: the provider failed");
		}
	}
}
